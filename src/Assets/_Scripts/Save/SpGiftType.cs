public enum SpGiftType {
}
