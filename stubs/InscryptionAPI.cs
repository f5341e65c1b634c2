// Stand-in for the Inscryption API mod (InscryptionAPI.Card), which no registry serves: a small working replacement,
// written from its callers, with only the members the mod and its example call.
using System;
using System.Collections.Generic;
using DiskCardGame;
using UnityEngine;

namespace InscryptionAPI.Card
{
    public static class CardManager
    {
        // The game's cards, as the host puts them in.
        public static readonly List<CardInfo> BaseGameCards = new List<CardInfo>();

        public static List<CardInfo> AllCardsCopy => BaseGameCards.ConvertAll(card => new CardInfo { DefaultAbilities = new List<Ability>(card.DefaultAbilities) });
    }

    public static class AbilityManager
    {
        public class FullAbility
        {
            public AbilityInfo Info;
            public Type AbilityBehavior;
            public Texture Texture;
        }

        // The game's sigils, as the host puts them in, and those that mods register.
        public static readonly List<FullAbility> AllAbilities = new List<FullAbility>();

        public static List<AbilityInfo> AllAbilityInfos => AllAbilities.ConvertAll(full => full.Info);

        // Registers a new sigil under an Ability value that no other sigil has, keeping its behaviour type and icon.
        public static FullAbility New(string guid, string rulebookName, string rulebookDescription, Type behavior, Texture tex)
        {
            int highest = (int)Ability.NUM_ABILITIES;
            foreach (FullAbility full in AllAbilities)
            {
                highest = Math.Max(highest, (int)full.Info.ability);
            }
            AbilityInfo info = new AbilityInfo { ability = (Ability)(highest + 1), rulebookName = rulebookName, rulebookDescription = rulebookDescription };
            FullAbility added = new FullAbility { Info = info, AbilityBehavior = behavior, Texture = tex };
            AllAbilities.Add(added);
            return added;
        }
    }
}
