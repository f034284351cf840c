public enum DimensionType {
    X, Y, Z, FREE
}
