/*
 * Applies Harmony patches at load and shows an enable message before the first screen. The patch
 * makes every prisoner of a non-hero troop recruitable at once by replacing the count from
 * GetRecruitableNumber with how many of that troop the main party holds in its prison roster.
 */
using System;
using HarmonyLib;
using TaleWorlds.CampaignSystem;
using TaleWorlds.CampaignSystem.SandBox.CampaignBehaviors;
using TaleWorlds.Core;
using TaleWorlds.MountAndBlade;

namespace RecruitPrisonersRightAway
{
    public class RPRASubModule: MBSubModuleBase
    {
        protected override void OnSubModuleLoad()
        {
            base.OnSubModuleLoad();
            var harmony = new Harmony("modmaker.recruit.prisoners.rightaway");
            // PatchAll applies every HarmonyPatch class in this assembly, so the postfix below
            // needs no separate registration.
            harmony.PatchAll();
        }

        protected override void OnBeforeInitialModuleScreenSetAsRoot()
        {
            base.OnBeforeInitialModuleScreenSetAsRoot();
            InformationManager.DisplayMessage(new InformationMessage("Recruit Prisoners Right Away mod enabled"));
        }
    }

    [HarmonyPatch(typeof(RecruitPrisonersCampaignBehavior), "GetRecruitableNumber")]
    class RecruitablePrisonerNumberModification
    {
        /// <summary>
        /// Runs after the original method, and the ref __result lets it overwrite the returned
        /// count.
        /// </summary>
        public static void Postfix(CharacterObject character, ref int __result)
        {
            try
            {
                // Heroes keep the original result.
                if (character.IsHero) return;

                int prisonerCount = MobileParty.MainParty.PrisonRoster.GetTroopCount(character);
                // For example, 12 looters held as prisoners make all 12 recruitable, whatever the
                // original method returned.
                __result = prisonerCount;
            }
            catch (Exception)
            {
                // Any exception is caught and shown on screen. __result then keeps the value from
                // the original method.
                InformationManager.DisplayMessage(new InformationMessage(" Oops... Something went terribly wrong because of RecruitablePrisonerNumberModification ! "));
            }
        }
    }
}
