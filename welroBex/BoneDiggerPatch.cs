using HarmonyLib;
using DiskCardGame;

namespace welroBex
{
    [HarmonyPatch(typeof(BoneDigger), "RespondsToTurnEnd")]
    public class BoneDiggerPatch
    {
        /// <summary>
        /// Harmony binds playerTurnEnd by name; returning false skips the original, so it returns
        /// false.
        /// </summary>
        [HarmonyPrefix]
        public static bool Prefix(bool playerTurnEnd)
        {
            // Skip the original check during the opponent's turn so the Bone Digger does nothing then.
            return playerTurnEnd;
        }
    }
}
