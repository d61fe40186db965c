/*
 * Opens the touch keyboard with playerName as its starting text and copies the typed text back
 * into the public playerName field.
 */
using UnityEngine;

public class nameWinScript : MonoBehaviour {
	private TouchScreenKeyboard keyboard;
	public string playerName;

	void Update () {
		//キーボードを表示　改行不可
		keyboard = TouchScreenKeyboard.Open(
			playerName,
			TouchScreenKeyboardType.Default,
			false,                                         // autocorrection
			false,                                         // multiline
			false,                                         // secure
			false,                                         // alert
			"Enter Name");
		//キーボードの入力完了後に表示する文字列  キーボードが表示されていたら　文字列が返ってくる
		if (keyboard.active) {
			// Copying only while the keyboard is active stops playerName from being overwritten
			// after the keyboard closes.
			playerName = keyboard.text;
		}
	}
}
