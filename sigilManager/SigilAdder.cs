/*
 * When the config flag is set, gathers every default ability found on any card and tags each
 * matching ability with the Part1Rulebook category if it has a pixel icon.
 */
using System;
using DiskCardGame;
using InscryptionAPI.Card;
using System.Collections.Generic;
using UnityEngine;
using HarmonyLib;

namespace sigilManager
{
	internal class SigilAdder
	{
		public static void AddVanillaSigils()
		{
			if (Plugin.configAddAllSigilsToAct1.Value)
			{
				List<CardInfo> cards = CardManager.AllCardsCopy;
				List<AbilityInfo> abis = AbilityManager.AllAbilityInfos;
				// Duplicates may pile up here, but the list is only used for membership checks.
				List<Ability> defaultAbilities = new List<Ability>();
				for(int i = 0; i < cards.Count; i++)
				{
					CardInfo card = cards[i];
					for(int j = 0; j < card.DefaultAbilities.Count; j++)
					{
						defaultAbilities.Add(card.DefaultAbilities[j]);
					}
				}
				for(int k = 0; k < abis.Count; k++)
				{
					// Testing for an existing Part1Rulebook entry keeps the category from being
					// added twice.
					if(defaultAbilities.Contains(abis[k].ability) && !abis[k].metaCategories.Contains(AbilityMetaCategory.Part1Rulebook) && abis[k].pixelIcon != null)
					{
						abis[k].metaCategories.Add(AbilityMetaCategory.Part1Rulebook);
					}
				}
			}
		}
	}
}
