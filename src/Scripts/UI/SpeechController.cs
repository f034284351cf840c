/*
 * Holds a speech-bubble label with two fixed pools of joke lines, 35 Japanese and 33 English. Init
 * finds the bubble's transform and child Text, collapses the bubble through Hide, and then fills
 * the pools. SetText picks one line at random from the pool that matches the device language. Hide
 * stops any running tween and hides the bubble by scaling it to zero.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class SpeechController : MonoBehaviour
{
	protected MainController _main;
	protected Sequence _seq;
	protected RectTransform _rectTrans;
	protected Text _text;
	/// <summary>
	/// Used as the exclusive upper bound of Random.Range, so a value of 3 gives a one-in-three
	/// chance.
	/// </summary>
	protected int RANDOM_RATE = 3;
	/// <summary>
	/// Chosen for every system language other than Japanese.
	/// </summary>
	protected List<string> _strListEN = new List<string>();
	protected List<string> _strListJP = new List<string>();

	public void Init(MainSaveData loadData)
	{
		_main = MainController.Instance;
		_rectTrans = GetComponent<RectTransform>();
		// Takes the first Text found on this object or its children.
		_text = GetComponentInChildren<Text>(); 
		// Hide needs _rectTrans, so it must follow the GetComponent call above.
		Hide();
		SetStrList();
	}
		
	public void StartRun()
	{
		if (_main.Score.IsNewBest || UnityEngine.Random.Range(0, RANDOM_RATE) == 0)
		{
		}
		else
		{
			return;
		}
	}

	public void Hide()
	{
		KillSeq();
		// Scaling to zero hides the bubble while the GameObject stays active.
		_rectTrans.localScale = Vector3.zero;
	}

	protected void KillSeq()
	{
		if (_seq != null)
		{
			_seq.Kill();
		}
	}

	protected void SetText()
	{
		// Only an exact Japanese system language switches pools; every other language falls back
		// to English.
		var strList = _strListEN;
		if (Application.systemLanguage == SystemLanguage.Japanese)
		{
			strList = _strListJP;
		}
		// The int overload of Random.Range excludes Count, so each index from 0 to Count - 1 is
		// equally likely, for example 1 in 35 for the Japanese pool. SetStrList must have run
		// first, because an empty pool would make the index out of range.
		_text.text = strList[UnityEngine.Random.Range(0, strList.Count)];
	}

	protected void SetStrList()
	{
		// Clearing first means a repeated call rebuilds the pools rather than adding duplicate
		// lines.
		_strListEN.Clear();
		_strListJP.Clear();

		// Each entry uses \n to break the bubble text into short lines.
		_strListJP.Add("おばあさんたちに\n大人気のゲーム\nTIME LOCKER");
		_strListJP.Add("おじいさんたちが\n超食いつくゲーム\nTIME LOCKER");
		_strListJP.Add("老人がハマる!\nTIME LOCKER");
		_strListJP.Add("無印良品っぽい\n雰囲気のゲーム\nTIME LOCKER");
		_strListJP.Add("冠婚葬祭に\nぴったりのゲーム\nTIME LOCKER");
		_strListJP.Add("お中元・お歳暮に\nTIME LOCKER");
		_strListJP.Add("種をまいて\n畑を育てて\n最終的に\n燃やすゲーム");
		_strListJP.Add("カッパのお皿に\n水をくむ\n戦略ゲーム\nTIME LOCKER");
		_strListJP.Add("本気で整形を\n考えたことがある");
		_strListJP.Add("カブトムシと\nクワガタの匂いは\nぜんぜん違う");
		_strListJP.Add("エイリアン3も\nそんなに悪くない");
		_strListJP.Add("エグザイルと\nケミストリーが\n駅前で大喧嘩なう");
		_strListJP.Add("新ドラマ\n坊主vs神父\nご期待ください");
		_strListJP.Add("水曜ドキュメント\n船酔い漁師\nご期待ください");
		_strListJP.Add("映画\nいとこvsはとこ\n見逃すな!");
		_strListJP.Add("新ドラマ\n執行猶予付き刑事\nお楽しみに!");
		_strListJP.Add("コンドミニアム\nvs\nコンドロイチン");
		_strListJP.Add("ヘレンケラーも\nハマった!\nTIME LOCKER");
		_strListJP.Add("ジャックニコルソン\nもハマった!\nTIME LOCKER");
		_strListJP.Add("カメはかわいい");
		_strListJP.Add("犬はかわいい");
		_strListJP.Add("あなたのうしろに\nTIME LOCKER");
		_strListJP.Add("あなたのうしろに\n立っている\n髪の長い女は\n誰ですか?");
		_strListJP.Add("あなたのうしろに\n立っている\n血だらけの男は\n誰ですか?");
		_strListJP.Add("作業しながら\n鼻毛を抜いていたら\n全部なくなって\nしまった");
		_strListJP.Add("大丈夫か?\nきみの弟が公園で\n鳩をいっぱい\n捕まえてたぞ");
		_strListJP.Add("いいのか?\nきみの妹が\n砂鉄を売って\n大儲けしてるぞ");
		_strListJP.Add("アップルパイだ!\nアップルパイが\n復讐にきたんだ!");
		_strListJP.Add("わかったぞ!\n犯人は\nジャックニコルソン!");
		_strListJP.Add("あなたの弟は\n鳩を捕りすぎた");
		_strListJP.Add("ローソンの\nコロッケはうまい");
		_strListJP.Add("バーガーキングの\nワッパーは\n最高だ!");
		_strListJP.Add("『脱亜論』\n時空をねじ曲げ\n亜空間からの\n脱出をはかる方法");
		_strListJP.Add("誰かネクタイの\n機能を説明してくれ");
		_strListJP.Add("親子丼に入ってる\n鶏肉がじゃまだ!");

		// Blank lines only group the English entries; every Add goes into the same flat list.
		_strListEN.Add("Your grandpa is\na great guitarist");
		_strListEN.Add("Your grandpa is\na great psychic");
		_strListEN.Add("Your grandpa is\nthe Jack Nicholson");

		_strListEN.Add("I also saw\nFight Club");
		_strListEN.Add("I love\nFight Club");
		_strListEN.Add("Alien3 is\nnot so bad");
		_strListEN.Add("Why? I feel\nthe smell\nof grandfather...");
		_strListEN.Add("Why? I feel\nthe smell of\nJack Nicholson...");
		_strListEN.Add("Why? I feel\nthe smell of\nBen Affleck...");

		_strListEN.Add("Most\npopular game\nin grandmothers!");
		_strListEN.Add("Most\npopular game\nin grandfathers!");
		_strListEN.Add("Help me!\nJack Nicholson is\nin my room!!");
		_strListEN.Add("Who is it?\nlong hair woman\nbehind you");

		_strListEN.Add("It is the Apple pie!!\nApple pie comes\nto revenge!");
		_strListEN.Add("That's what!?\nApple pie is\nflying in the sky!");
		_strListEN.Add("Please stop!\ncollect the teeth\nof Jack Nicholson");

		_strListEN.Add("I was unplug\nall of the\nnose hair");
		_strListEN.Add("You name is\nJack Nicholson");
		_strListEN.Add("Think that of\nthe Jack Nicholson\nthat was launched\ninto space");

		_strListEN.Add("Do not offend me!\nI send a St.Bernard\nin your room!");
		_strListEN.Add("I send\nJack Nicholson\nin your room!\nOK!?");
		_strListEN.Add("Jack Nicholson\nis behind you");
		_strListEN.Add("I love\nDeadSpace2");

		_strListEN.Add("Your brother\nhad been talking\nto pigeons\nin the park");
		_strListEN.Add("Your father\nhas overfishing\nthe pigeons\nin the park");
		_strListEN.Add("Your sister\nis engaged\nin the fishery\nin secret");
		_strListEN.Add("Your mother has\nlearned ballet\nin secret");
		_strListEN.Add("Please help!\nmy grandfather is\ndancing endlessly");
		_strListEN.Add("My mother will\ncollect the pigeons\nin the park\nevery day");
		_strListEN.Add("Your friend is\nJack Nicholson");
		_strListEN.Add("Your friend\nis the dove");
		_strListEN.Add("Your father has\nbrought up\nthe frog eggs\nin secret");
		_strListEN.Add("I understand!\nThe culprit is\nJack Nicholson!");
	}
}
