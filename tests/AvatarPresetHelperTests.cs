/*
 * Tests the plug-in through the stubs. The static constructor initializes it once, and xUnit
 * builds a fresh instance for each test, which sets the charm bounds to 750 and 900 and opens a
 * face view whose two input fields hold min and max. Edit ends one field's edit and checks both
 * fields' text.
 */
using System.Linq;
using TMPro;
using UICommon.Character.Avatar;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Plugin = AvatarPresetHelper.AvatarPresetHelper;

public class AvatarPresetHelperTests
{
	static AvatarPresetHelperTests() => new Plugin().Initialize();
	readonly UI_NewGame newGame = new GameObject("UI_NewGame").AddComponent<UI_NewGame>();
	readonly Avatar avatar;
	readonly TMP_InputField[] fields;
	public AvatarPresetHelperTests()
	{
		Plugin.charmMin = 750;
		Plugin.charmMax = 900;
		newGame.FaceViewAwake();
		avatar = newGame.CGet<Refers>("FaceView").CGet<Avatar>("Avatar");
		fields = avatar.GetComponentsInChildren<TMP_InputField>();
	}
	void Edit(int field, string text, params string[] shown)
	{
		fields[field].onEndEdit.Invoke(text);
		Assert.Equal(shown, fields.Select(f => f.text));
	}
	static short[] Roll(int count)
	{
		AvatarAdjustController controller = new AvatarAdjustController();
		return Enumerable.Range(0, count).Select(_ => { controller.RandomAvatar(); return controller.AvatarData.BaseCharm; }).ToArray();
	}

	[Fact]
	public void FaceViewAwake_AddsTheRowOnce()
	{
		newGame.FaceViewAwake();
		Assert.Equal("Input", Assert.Single(avatar.GetComponentsInChildren<HorizontalLayoutGroup>()).name);
		Assert.Equal(new[] { "750", "900" }, avatar.GetComponentsInChildren<TMP_InputField>().Select(f => f.text));
	}

	[Fact]
	public void EndingAnEdit_SetsTheRangeByItsRules()
	{
		// The test expects a max below the min to pull the min down with it and a min above the
		// max to be refused. A blank min gives 0 and a blank max gives -1, and after that a min of
		// 5 and a max of x are refused.
		Edit(1, "600", "600", "600");
		Edit(0, "700", "600", "600");
		Edit(0, "", "0", "600");
		Edit(1, "", "0", "-1");
		Edit(0, "5", "0", "-1");
		Edit(1, "x", "0", "-1");
	}

	[Fact]
	public void RandomAvatar_RollsTheCharmInsideTheRange()
	{
		Edit(0, "800", "800", "900");
		Edit(1, "802", "800", "802");
		// Both bounds are inclusive, so 100 rolls between 800 and 802 are expected to hit all
		// three values.
		Assert.Equal(new short[] { 800, 801, 802 }, Roll(100).Distinct().Order());
		Edit(0, "802", "802", "802");
		Assert.All(Roll(10), charm => Assert.Equal(802, charm));
		Edit(1, "", "802", "-1");
		Assert.Contains(Roll(50), charm => charm < 802);
	}
}
