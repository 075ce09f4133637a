// The game's part: load the plug-in, open the face view, end the min and max edits, roll five faces.
using System;
using TMPro;
using UICommon.Character.Avatar;
using UnityEngine;

new AvatarPresetHelper.AvatarPresetHelper().Initialize();
UI_NewGame newGame = new GameObject("UI_NewGame").AddComponent<UI_NewGame>();
newGame.FaceViewAwake();
TMP_InputField[] fields = newGame.CGet<Refers>("FaceView").CGet<Avatar>("Avatar").GetComponentsInChildren<TMP_InputField>();
fields[0].onEndEdit.Invoke(args[0]);
fields[1].onEndEdit.Invoke(args[1]);
Console.WriteLine($"min {fields[0].text}, max {fields[1].text}");
AvatarAdjustController controller = new AvatarAdjustController();
for (int i = 0; i < 5; i++)
{
	controller.RandomAvatar();
	Console.WriteLine($"charm {controller.AvatarData.BaseCharm}");
}
