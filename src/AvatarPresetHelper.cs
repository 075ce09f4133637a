/*
 * Lets the player bound the charm of avatars rolled on the new-game face screen. A postfix on the
 * face view's setup adds min and max input fields. Their end-edit handlers pass the text to
 * SetCharmMin and SetCharmMax, which normalize it into the shared static bounds. A postfix on
 * RandomAvatar reads those bounds, picks a charm within them, and adjusts the freshly rolled
 * avatar toward it. A max of -1 turns this off.
 */
using GameData.Domains.Character.AvatarSystem;
using HarmonyLib;
using TMPro;
using TaiwuModdingLib.Core.Plugin;
using UICommon.Character.Avatar;
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.Events;
using System;
using FrameWork.ModSystem;
namespace AvatarPresetHelper
{
	[PluginConfig("AvatarPresetHelper_Frontend", "Taldanix", "0.0.1")]
	public class AvatarPresetHelper : TaiwuRemakeHarmonyPlugin
	{
		public static int charmMax = 900;
		public static int charmMin = 750;
		/// <summary>
		/// Empty, unparsable or negative text all end as -1, because t starts at -1 and a failed
		/// parse leaves it there.
		/// </summary>
		public static void SetCharmMax(String str)
		{
			if (str == "")
			{
				charmMax = -1;
				return;
			}
			Int32 t = -1;
			try
			{
				t = Int32.Parse(str);				
			}
			catch{
			}
			if (t < 0) t = -1;
			charmMax = t;
			// Keeps charmMin <= charmMax so the roll range is never inverted; lowering the max to
			// 600 also pulls a min of 750 down to 600.
			// A max of -1 turns the re-roll off and leaves the min as it is.
			if (charmMax >= 0 && charmMin > charmMax) charmMin = charmMax;
		}
		/// <summary>
		/// Empty or unparsable text gives 0, while a value above the max is cut to the max: with a
		/// max of 800, typing 950 stores 800.
		/// </summary>
		public static void SetCharmMin(String str)
		{
			if (str == "")
			{
				charmMin = 0;
				return;
			}
			Int32 t = -1;
			try 
			{
				t = Int32.Parse(str);
			}
			catch
			{
			}
			// Clamping to the max before clamping to 0 means that when the max is -1 (off), any
			// entry becomes 0.
			if (t > charmMax) t = charmMax;
			if (t < 0) t = 0;
			charmMin = t;
		}
	}
	[HarmonyPatch(typeof(UI_NewGame), "FaceViewAwake")]
	class UI_NewGame_FaceViewAwake_Patch
	{
		public static void Postfix(ref UI_NewGame __instance)
		{
			var refers = __instance.CGet<Refers>("FaceView");
			if (refers == null)
			{
				return;
			}
			UICommon.Character.Avatar.Avatar character_avater = refers.CGet<UICommon.Character.Avatar.Avatar>("Avatar");
			if (character_avater == null)
			{
				return;
			}
			HorizontalLayoutGroup character_layout = character_avater.transform.GetComponentInChildren<HorizontalLayoutGroup>();
			// The fields are built only when the avatar has no HorizontalLayoutGroup child, so the
			// group created here keeps a later call from adding a second set.
			if(character_layout == null)
			{
				HorizontalLayoutGroup selfHorizontalLayoutGroup = GameObjectCreationUtils.CreateGameObjectWithComponent<HorizontalLayoutGroup>(null, "New GameObject");
				selfHorizontalLayoutGroup.name = "Input";
				selfHorizontalLayoutGroup.transform.parent = character_avater.transform;
				selfHorizontalLayoutGroup.transform.localScale = new Vector3(1, 1, 1);
				RectTransform rectTransform = selfHorizontalLayoutGroup.gameObject.GetComponent<RectTransform>();
				rectTransform.sizeDelta = new Vector2(155, 35);
				rectTransform.localPosition = new Vector3(200, 900 - 35, 0);
				TMP_InputField min = GameObjectCreationUtils.UGUICreateTMPInputField(selfHorizontalLayoutGroup.transform, new Vector2(0, 0), new Vector2(90, 30), 28, "min", "Enter Text...");
				min.textComponent.text = "请输入你的魅力(小)";
				min.contentType = TMP_InputField.ContentType.IntegerNumber;
				// Three characters allow values up to 999; a typed minus sign is still possible,
				// and the setters clamp it.
				min.characterLimit = 3;
				min.text = AvatarPresetHelper.charmMin.ToString();
				min.onEndEdit.AddListener((value) => {
					AvatarPresetHelper.SetCharmMin(value);
					min.text = AvatarPresetHelper.charmMin.ToString();
				});
				TMP_InputField max = GameObjectCreationUtils.UGUICreateTMPInputField(selfHorizontalLayoutGroup.transform, new Vector2(0, 0), new Vector2(90, 30), 28, "max", "Enter Text...");
				max.textComponent.text = "请输入你的魅力(大)";
				max.contentType = TMP_InputField.ContentType.IntegerNumber;
				max.characterLimit = 3;
				max.text = AvatarPresetHelper.charmMax.ToString();
				max.onEndEdit.AddListener((value) => {
					AvatarPresetHelper.SetCharmMax(value);
					max.text = AvatarPresetHelper.charmMax.ToString();
					// The min field is refreshed too, because SetCharmMax can pull charmMin down.
					min.text = AvatarPresetHelper.charmMin.ToString();
				});
			}
		}
	}
	[HarmonyPatch(typeof(AvatarAdjustController), "RandomAvatar")]
	class AvatarAdjustController_Patch
	{
		public static void Postfix(ref AvatarData ___AvatarData, AvatarAdjustController __instance)
		{
			if (AvatarPresetHelper.charmMax < 0) return;
			Int32 t = 900;
			// Range's int upper bound is exclusive, hence the +1: bounds of 750 and 900 can yield
			// 750 through 900.
			if (AvatarPresetHelper.charmMax != AvatarPresetHelper.charmMin) t = UnityEngine.Random.Range(AvatarPresetHelper.charmMin, AvatarPresetHelper.charmMax+1);
			else t = AvatarPresetHelper.charmMax;
			var avatar = ___AvatarData;
			avatar.AdjustToBaseCharm(Game.Random, (short)t);
			__instance.SetAvatarData(avatar);
		}
	}
}
