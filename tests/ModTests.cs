using System;
using System.IO;
using System.Linq;
using System.Reflection;
using DiskCardGame;
using InscryptionAPI.Card;
using sigilManager;
using UnityEngine;
using welroBex;
using Xunit;

// One class, so that xunit runs these one at a time over the stand-ins' static state.
public class ModTests
{
    private static readonly string ConfigPath = Path.Combine("BepInEx", "config", Plugin.PluginGuid + ".cfg");

    // Puts the game's sigils into the stand-ins, each on a card or not, then loads the plug-in as BepInEx does.
    private static void Load(string config, params (AbilityInfo info, bool onACard)[] gameSigils)
    {
        AbilityManager.AllAbilities.Clear();
        CardManager.BaseGameCards.Clear();
        foreach ((AbilityInfo info, bool onACard) in gameSigils)
        {
            AbilityManager.AllAbilities.Add(new AbilityManager.FullAbility { Info = info });
            if (onACard)
            {
                CardManager.BaseGameCards.Add(new CardInfo { DefaultAbilities = { info.ability } });
            }
        }
        Directory.CreateDirectory(Path.GetDirectoryName(ConfigPath));
        File.WriteAllText(ConfigPath, config);
        try
        {
            new GameObject().AddComponent<Plugin>();
        }
        finally
        {
            File.Delete(ConfigPath);
        }
    }

    private static AbilityBehaviour AddCard(bool opponentCard, Type sigil)
    {
        GameObject card = new GameObject();
        PlayableCard playable = card.AddComponent<PlayableCard>();
        playable.OpponentCard = opponentCard;
        playable.Slot = new GameObject().AddComponent<CardSlot>();
        return (AbilityBehaviour)card.AddComponent(sigil);
    }

    // The bones dug up when the turn ends for one sigil, as the game triggers it; null when it does not respond.
    private static int? EndTurn(AbilityBehaviour sigil, bool playerTurnEnd)
    {
        int before = ResourcesManager.Instance.PlayerBones;
        if (!sigil.RespondsToTurnEnd(playerTurnEnd))
        {
            return null;
        }
        sigil.StartCoroutine(sigil.OnTurnEnd(playerTurnEnd));
        return ResourcesManager.Instance.PlayerBones - before;
    }

    private static AbilityManager.FullAbility VoidBoneDigger => AbilityManager.AllAbilities.Single(full => full.Info.ability == void_BoneDigger.ability);

    [Fact]
    public void Loading_BindsTheSettingOffAndRegistersTheVoidBoneDiggerWithItsIcon()
    {
        Load("", (new AbilityInfo { ability = Ability.BoneDigger }, true));

        Assert.False(Plugin.configAddAllSigilsToAct1.Value);
        Assert.True(void_BoneDigger.ability > Ability.NUM_ABILITIES);
        Assert.Equal(typeof(void_BoneDigger), VoidBoneDigger.AbilityBehavior);
        Assert.Equal(File.ReadAllBytes("Artwork/void_bonedigger.png"), ((Texture2D)VoidBoneDigger.Texture).EncodeToPNG());
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void AddAllSigilsToAct1_AddsEachDefaultSigilWithAPixelIconOnceWhenOn(bool on)
    {
        AbilityInfo sharp = new AbilityInfo { ability = Ability.Sharp, pixelIcon = new Sprite() };
        AbilityInfo boneDigger = new AbilityInfo { ability = Ability.BoneDigger, pixelIcon = new Sprite(), metaCategories = { AbilityMetaCategory.Part1Rulebook } };
        AbilityInfo noPixelIcon = new AbilityInfo { ability = Ability.Flying };
        AbilityInfo onNoCard = new AbilityInfo { ability = Ability.Submerge, pixelIcon = new Sprite() };

        Load($"[General]\nAddAllSigilsToAct1 = {on}\n", (sharp, true), (boneDigger, true), (noPixelIcon, true), (onNoCard, false));

        int InRulebook(AbilityInfo info) => info.metaCategories.Count(category => category == AbilityMetaCategory.Part1Rulebook);
        Assert.Equal(on ? 1 : 0, InRulebook(sharp));
        Assert.Equal(1, InRulebook(boneDigger));
        Assert.Equal(0, InRulebook(noPixelIcon));
        Assert.Equal(0, InRulebook(onNoCard));
        Assert.Equal(0, InRulebook(VoidBoneDigger.Info));
    }

    [Fact]
    public void VoidBoneDigger_DigsUpOneBoneAtTheEndOfItsOwnersTurnOnly()
    {
        Load("");
        AbilityBehaviour players = AddCard(false, VoidBoneDigger.AbilityBehavior);
        AbilityBehaviour opponents = AddCard(true, VoidBoneDigger.AbilityBehavior);

        Assert.Equal(1, EndTurn(players, true));
        Assert.Null(EndTurn(players, false));
        Assert.Equal(0, EndTurn(opponents, false));
        Assert.Null(EndTurn(opponents, true));
    }

    [Fact]
    public void BoneDiggerPatch_StopsTheGamesBoneDiggerAtTheEndOfTheOpponentsTurn()
    {
        Load("");

        Assert.Null(EndTurn(AddCard(true, typeof(BoneDigger)), false));
        Assert.Equal(1, EndTurn(AddCard(false, typeof(BoneDigger)), true));
    }

    [Fact]
    public void Artwork_EveryIconLoadsAsItsPngBytes()
    {
        Type resources = typeof(void_BoneDigger).Assembly.GetType("welroBex.Artwork.Resources");
        PropertyInfo[] icons = resources.GetProperties(BindingFlags.Static | BindingFlags.NonPublic).Where(p => p.PropertyType == typeof(byte[])).ToArray();

        Assert.Equal(35, icons.Length);
        foreach (PropertyInfo icon in icons)
        {
            Assert.Equal(File.ReadAllBytes($"Artwork/{icon.Name}.png"), (byte[])icon.GetValue(null));
        }
    }
}
