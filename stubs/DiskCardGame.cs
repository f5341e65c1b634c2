// Stand-in for the game's own code (DiskCardGame): a plain one, with only the members the mod and its example call.
// The game's cards and sigils are whatever the host (the example, a test) puts in.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace DiskCardGame
{
    public enum Ability
    {
        Sharp,
        Flying,
        Submerge,
        BoneDigger,
        NUM_ABILITIES
    }

    public enum AbilityMetaCategory
    {
        Part1Rulebook
    }

    public class AbilityInfo
    {
        public Ability ability;
        public string rulebookName;
        public string rulebookDescription;
        public List<AbilityMetaCategory> metaCategories = new List<AbilityMetaCategory>();
        public Sprite pixelIcon;
    }

    public class CardInfo
    {
        public List<Ability> DefaultAbilities { get; set; } = new List<Ability>();
    }

    public class CardSlot : MonoBehaviour { }

    public class CardAnimationController
    {
        public void LightNegationEffect() { }
    }

    public class PlayableCard : MonoBehaviour
    {
        public bool OpponentCard { get; set; }
        public CardSlot Slot { get; set; }
        public CardAnimationController Anim { get; } = new CardAnimationController();
    }

    public abstract class AbilityBehaviour : MonoBehaviour
    {
        public abstract Ability Ability { get; }

        public PlayableCard Card => GetComponent<PlayableCard>();

        public virtual bool RespondsToTurnEnd(bool playerTurnEnd) => false;

        public virtual IEnumerator OnTurnEnd(bool playerTurnEnd)
        {
            yield break;
        }

        public IEnumerator PreSuccessfulTriggerSequence()
        {
            yield break;
        }

        public IEnumerator LearnAbility(float delay = 0f)
        {
            yield break;
        }
    }

    // The game's Bone Digger: at the end of its owner's turn it digs up a bone.
    public class BoneDigger : AbilityBehaviour
    {
        public override Ability Ability => Ability.BoneDigger;

        public override bool RespondsToTurnEnd(bool playerTurnEnd) => Card.OpponentCard != playerTurnEnd;

        public override IEnumerator OnTurnEnd(bool playerTurnEnd)
        {
            yield return ResourcesManager.Instance.AddBones(1, Card.Slot);
        }
    }

    public enum View
    {
        BoneGrave
    }

    public enum ViewLockState
    {
        Locked
    }

    public class ViewController
    {
        public ViewLockState LockState { get; set; }
    }

    public class ViewManager
    {
        public static ViewManager Instance { get; } = new ViewManager();

        public ViewController Controller { get; } = new ViewController();

        public void SwitchToView(View view, bool immediate = false, bool lockAfter = false) { }
    }

    // The player's bones: every bone dug up counts for the player, whichever card dug it.
    public class ResourcesManager
    {
        public static ResourcesManager Instance { get; } = new ResourcesManager();

        public int PlayerBones { get; private set; }

        public IEnumerator AddBones(int amount, CardSlot slot = null)
        {
            PlayerBones += amount;
            yield break;
        }
    }
}
