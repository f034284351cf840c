/*
 * Runs MyUpdate on every registered IUpdatable from one Update call. Add and remove requests go
 * into pending lists and take effect at the start of the next Update. Each object's State records
 * where it is (NONE, STANDBY_ADD, UPDATE, STANDBY_REMOVE), which is what lets requests cancel each
 * other. Static methods reach a single instance, which is found in the scene or created on first
 * use.
 */
using UnityEngine;
using System.Collections.Generic;

public class IUpdatable : MonoBehaviour{

    /// <summary>
    /// Written only by UpdateManager; add and remove requests depend on it.
    /// </summary>
    protected UpdatebleState _state;

    public UpdatebleState State {
        set { _state = value; }
        get { return _state; }
    }

    public virtual void MyUpdate() {

    }
}

public class UpdateManager : MonoBehaviour {

    static private UpdateManager _manager;
    /// <summary>
    /// Finds an existing UpdateManager in the scene, or creates a new GameObject with one if none
    /// is found.
    /// </summary>
    static private UpdateManager manager
    {
        get
        {
            if (!_manager)
            {
                _manager = FindObjectOfType<UpdateManager>();
                if (!_manager)
                {
                    _manager = new GameObject("UpdateManager").AddComponent<UpdateManager>();
                }
            }
            return _manager;
        }
    } 

    protected List<IUpdatable> _updateList = new List<IUpdatable>();
    protected List<IUpdatable> _addList = new List<IUpdatable>();
    protected List<IUpdatable> _removeList = new List<IUpdatable>();

    public static void Init() {
        manager.init();
    }

    private void init() 
    {
        // A component that is not the cached instance destroys its GameObject; the lists are
        // cleared either way.
        if (manager && _manager != this)
        {
            Destroy(gameObject);
        }

        _updateList.Clear();
        _addList.Clear();
        _removeList.Clear();
    }

    public static void AddUpdatable(IUpdatable updatable) {
        // Null is ignored here and in RemoveUpdatable.
        if (updatable == null) { return; }
        manager.addUpdatable(updatable);
    }

    public static void RemoveUpdatable(IUpdatable updatable) {
        if (updatable == null) { return; }
        manager.removeUpdatable(updatable);
    }

    protected int c;
    protected int cr;

    void Update() {

        bool isChanged = false;
        // Removals are applied before additions, so an object queued in both lists in one frame
        // ends up in the update list.
        if (_removeList.Count > 0) {
            for (int i = 0; i < _removeList.Count; i++) {
                _removeList[i].State = UpdatebleState.NONE;
                _updateList.Remove(_removeList[i]);
            }
            _removeList.Clear();
            isChanged = true;
        }

        if (_addList.Count > 0) {
            for(int i = 0; i < _addList.Count; i++){
                _addList[i].State = UpdatebleState.UPDATE;
                _updateList.Add(_addList[i]);
            }
            _addList.Clear();
            isChanged = true;
        }


        // Add and remove calls made during MyUpdate only touch the pending lists, so they do not
        // change this list while it is being iterated.
        for (int i = 0; i < _updateList.Count; i++) {
            _updateList[i].MyUpdate();
        }
    }

    public static void Reset() {
        manager.reset();
    }

    private void reset() {

    }

    private void addUpdatable(IUpdatable updatable) {
        // A remove still pending is cancelled instead of queueing an add, so Hide followed by Play
        // in the same frame leaves the object updating. An object already in UPDATE or STANDBY_ADD
        // is not queued twice.
        if (updatable.State == UpdatebleState.NONE) {
            updatable.State = UpdatebleState.STANDBY_ADD;
            _addList.Add(updatable);
        } else if (updatable.State == UpdatebleState.STANDBY_REMOVE) {
            updatable.State = UpdatebleState.UPDATE;
            _removeList.Remove(updatable);
        }
    }

    private void removeUpdatable(IUpdatable updatable) {
        // Mirrors addUpdatable: a pending add is cancelled, and an object in NONE or
        // STANDBY_REMOVE is left alone.
        if (updatable.State == UpdatebleState.UPDATE) {
            updatable.State = UpdatebleState.STANDBY_REMOVE;
            _removeList.Add(updatable);
        } else if (updatable.State == UpdatebleState.STANDBY_ADD) {
            updatable.State = UpdatebleState.NONE;
            _addList.Remove(updatable);
        }
    }
}
