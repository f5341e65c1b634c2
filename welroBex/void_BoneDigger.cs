/*
 * Adds one bone to the resource pool for a player-side card when the player's turn ends, first
 * switching to the bone view and flashing the card, then showing the ability's learn prompt and
 * locking the view.
 */
using System.Collections;
using System.Collections.Generic;
using DiskCardGame;
using UnityEngine;
using Pixelplacement;

namespace welroBex;

public class void_BoneDigger : AbilityBehaviour
{
    public static Ability ability;
    public override Ability Ability
    {
        get
        {
            return ability;
        }
    }

    public override bool RespondsToTurnEnd(bool playerTurnEnd)
    {
        // Player cards respond on the player's turn end, opponent cards on the opponent's.
        return Card.OpponentCard != playerTurnEnd;
    }

    public override IEnumerator OnTurnEnd(bool playerTurnEnd)
    {
        // An opponent card's turn-end call arrives with false, so it passes straight through
        // without effect.
        if (playerTurnEnd)
        {

            ViewManager.Instance.SwitchToView(View.BoneGrave, false, true);
            yield return new WaitForSeconds(0.1f);

            Card.Anim.LightNegationEffect();
            yield return PreSuccessfulTriggerSequence();
            yield return ResourcesManager.Instance.AddBones(1, Card.Slot);
            yield return new WaitForSeconds(0.1f);


            yield return LearnAbility(0.1f);

            ViewManager.Instance.Controller.LockState = ViewLockState.Locked;
        }
    }
}
