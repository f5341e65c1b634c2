using BepInEx;
using BepInEx.Configuration;
using InscryptionAPI.Card;
using UnityEngine;
using HarmonyLib;
using welroBex;

namespace sigilManager
{
	[BepInPlugin(PluginGuid, PluginName, PluginVersion)]
	public class Plugin : BaseUnityPlugin
	{
		public const string PluginGuid = "welroBex.inscryption.sigilManager";
		public const string PluginName = "Sigil Manager";
		public const string PluginVersion = "1.0.0";

		public static ConfigEntry<bool> configAddAllSigilsToAct1;

		private void Awake()
		{
			configAddAllSigilsToAct1 = Config.Bind("General", "AddAllSigilsToAct1", false, "Add every sigil that a card has by default and that has a pixel icon to the Act 1 rulebook.");
			new Harmony(PluginGuid).PatchAll();
			Texture2D tex = new Texture2D(2, 2);
			tex.LoadImage(welroBex.Artwork.Resources.void_bonedigger);
			void_BoneDigger.ability = AbilityManager.New(PluginGuid, "Void Bone Digger", "At the end of its owner's turn, [creature] digs up 1 bone.", typeof(void_BoneDigger), tex).Info.ability;
			SigilAdder.AddVanillaSigils();
		}
	}
}
