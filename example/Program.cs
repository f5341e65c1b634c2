// The host's part, as the game and BepInEx would do it: puts a few of the game's cards and sigils into the stand-ins,
// loads the mod, prints the Act 1 rulebook, then plays the end of the opponent's turn and of the player's turn.
using System;
using DiskCardGame;
using InscryptionAPI.Card;
using sigilManager;
using UnityEngine;
using welroBex;

void AddSigil(Ability ability, string name, bool hasPixelIcon, bool onACard)
{
    AbilityInfo info = new AbilityInfo { ability = ability, rulebookName = name, pixelIcon = hasPixelIcon ? new Sprite() : null };
    AbilityManager.AllAbilities.Add(new AbilityManager.FullAbility { Info = info });
    if (onACard)
    {
        CardManager.BaseGameCards.Add(new CardInfo { DefaultAbilities = { ability } });
    }
}

AddSigil(Ability.Sharp, "Sharp Quills", hasPixelIcon: true, onACard: true);
AddSigil(Ability.Flying, "Airborne", hasPixelIcon: false, onACard: true);
AddSigil(Ability.Submerge, "Waterborne", hasPixelIcon: true, onACard: false);

new GameObject().AddComponent<Plugin>();

foreach (AbilityInfo info in AbilityManager.AllAbilityInfos)
{
    bool inRulebook = info.metaCategories.Contains(AbilityMetaCategory.Part1Rulebook);
    Console.WriteLine($"{info.rulebookName}: {(inRulebook ? "in" : "not in")} the Act 1 rulebook");
}

AbilityBehaviour AddCard(bool opponentCard, Type sigil)
{
    GameObject card = new GameObject();
    PlayableCard playable = card.AddComponent<PlayableCard>();
    playable.OpponentCard = opponentCard;
    playable.Slot = new GameObject().AddComponent<CardSlot>();
    return (AbilityBehaviour)card.AddComponent(sigil);
}

Type voidBoneDigger = AbilityManager.AllAbilities.Find(full => full.Info.ability == void_BoneDigger.ability).AbilityBehavior;
AbilityBehaviour[] sigils = { AddCard(false, voidBoneDigger), AddCard(true, typeof(BoneDigger)) };
foreach (bool playerTurnEnd in new[] { false, true })
{
    foreach (AbilityBehaviour sigil in sigils)
    {
        if (sigil.RespondsToTurnEnd(playerTurnEnd))
        {
            sigil.StartCoroutine(sigil.OnTurnEnd(playerTurnEnd));
        }
    }
    Console.WriteLine($"End of the {(playerTurnEnd ? "player's" : "opponent's")} turn: the player has {ResourcesManager.Instance.PlayerBones} bones");
}
