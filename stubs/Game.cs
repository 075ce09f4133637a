// Stand-in for the game and its modding library: only what the plug-in calls; a face is just its charm.
using System;
using System.Linq;
using FrameWork.ModSystem;
using GameData.Domains.Character.AvatarSystem;
using HarmonyLib;
using TMPro;
using UnityEngine;
namespace TaiwuModdingLib.Core.Plugin
{
	public class PluginConfigAttribute : Attribute
	{
		public PluginConfigAttribute(string name, string author, string version) { }
	}
	public abstract class TaiwuRemakeHarmonyPlugin
	{
		public virtual void Initialize() => new Harmony(GetType().FullName).PatchAll(GetType().Assembly);
	}
}
namespace FrameWork.ModSystem
{
	public static class GameObjectCreationUtils
	{
		public static T CreateGameObjectWithComponent<T>(Transform parent, string name) where T : Component, new()
		{
			GameObject gameObject = new GameObject(name);
			gameObject.transform.parent = parent;
			return gameObject.AddComponent<T>();
		}
		public static TMP_InputField UGUICreateTMPInputField(Transform parent, Vector2 position, Vector2 size, int fontSize, string name, string placeholder)
		{
			return CreateGameObjectWithComponent<TMP_InputField>(parent, name);
		}
	}
}
namespace GameData.Domains.Character.AvatarSystem
{
	public class AvatarData
	{
		public short BaseCharm;
		public void AdjustToBaseCharm(System.Random random, short baseCharm) => BaseCharm = baseCharm;
	}
}
namespace UICommon.Character.Avatar
{
	public class Avatar : Component { }
	public class AvatarAdjustController
	{
		public AvatarData AvatarData;
		public void RandomAvatar()
		{
			AvatarData = new AvatarData { BaseCharm = (short)Game.Random.Next(0, 901) };
		}
		public void SetAvatarData(AvatarData avatarData) => AvatarData = avatarData;
	}
}
public static class Game
{
	public static readonly System.Random Random = new System.Random();
}
public class Refers : Component
{
	public T CGet<T>(string name) where T : Component => GetComponentsInChildren<T>().FirstOrDefault(part => part.name == name);
}
public class UI_NewGame : Refers
{
	public void FaceViewAwake()
	{
		if (CGet<Refers>("FaceView") != null) return;
		Refers faceView = GameObjectCreationUtils.CreateGameObjectWithComponent<Refers>(transform, "FaceView");
		GameObjectCreationUtils.CreateGameObjectWithComponent<UICommon.Character.Avatar.Avatar>(faceView.transform, "Avatar");
	}
}
