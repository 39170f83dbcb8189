/*
 * Loads as a BepInEx plugin and applies every Harmony patch in the assembly on Awake. The patch
 * shown replaces the game's check of whether a card can be played by turn 2 with a given hand,
 * passing only if blood, bones, energy and gem costs can all be covered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BepInEx;
using Pixelplacement;
using DiskCardGame;
using HarmonyLib;

namespace BetterStartingHands
{
    [BepInPlugin(pluginGuid, pluginName, pluginVersion)]
    public class BetterStartingHands : BaseUnityPlugin
    {
        public const string pluginGuid = "inscryption.betterstartinghands";
        public const string pluginName = "Better Starting Hands";
        public const string pluginVersion = "1.2";


        private static Harmony harmony = new Harmony(pluginGuid);

        public void Awake()
        {
            harmony.PatchAll();
        }

        [HarmonyPatch(typeof(Deck), "CardCanBePlayedByTurn2WithHand")]
        public class BrittleFix
        {
            [HarmonyPrefix]
            public static bool CardCanBePlayedByTurn2WithHand_BrittleFix(CardInfo card, List<CardInfo> hand, ref bool __result)
            {
                // Only sacrificable tier-0 cards count, e.g. blood cost 2 passes with three such
                // cards and fails with one.
                List<CardInfo> tier0sacrifice = hand.FindAll(x => x.CostTier == 0 && x.Sacrificable);
                bool bloodCare = card.BloodCost == 0 || card.BloodCost <= tier0sacrifice.Count;

                bool bonesCare;
                bool boonsCoverBones = false;

                // True until LatchPackUnlocked is completed; then, or in Ascension, boons may
                // cover bones.
                bool difficultyCheck = !SaveManager.SaveFile.storyEvents.completedEvents.Contains(StoryEvent.LatchPackUnlocked);
                if (SaveFile.IsAscension || difficultyCheck)
                {
                    // Bone Digger alone suffices; otherwise Bone Lord boons must number at least
                    // the bones cost, e.g. two cover a cost of 2.
                    boonsCoverBones = Singleton<BoonsHandler>.Instance.HasBoonOfType(BoonData.Type.BoneDigger) || RunState.Run.playerDeck.Boons.FindAll(x => x.type == BoonData.Type.BoneLord).Count >= card.BonesCost;
                }

                if (card.BonesCost != 0)
                {
                    // Tier-0 hand cards with HoarderTwo count as bone sources.
                    bonesCare = hand.FindAll(x => x.CostTier == 0 && x.HasAbility(Ability.HoarderTwo)).Count >= card.BonesCost || boonsCoverBones;
                }
                else
                    bonesCare = true;

                // Energy ignores the hand; any cost up to 2 passes.
                bool energyCare = card.EnergyCost <= 2;

                bool gemsCare = true;

                // One card adding a colour covers every gem of that colour in the cost.
                foreach (GemType t in card.GemsCost)
                {
                    switch (t)
                    {
                        case GemType.Green:
                            if (!hand.Exists(delegate (CardInfo x) { return x.HasAbility(Ability.AddGreen); }))
                                gemsCare = false;
                            break;
                        case GemType.Orange:
                            if (!hand.Exists(delegate (CardInfo x) { return x.HasAbility(Ability.AddOrange); }))
                                gemsCare = false;
                            break;
                        case GemType.Blue:
                            if (!hand.Exists(delegate (CardInfo x) { return x.HasAbility(Ability.AddBlue); }))
                                gemsCare = false;
                            break;
                    }
                }
                __result = bloodCare && bonesCare && energyCare && gemsCare;
                // False skips the original method, so __result stands.
                return false;
            }
        }
    }
}
