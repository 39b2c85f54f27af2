// Stand-in for the game's TaleWorlds assemblies.
using System;
using System.Collections.Generic;
using System.Reflection;
using TaleWorlds.CampaignSystem;
using TaleWorlds.CampaignSystem.SandBox.CampaignBehaviors;
namespace TaleWorlds.Core
{
    public class InformationMessage
    {
        public string Text;
        public InformationMessage(string text)
        {
            Text = text;
        }
    }
    public static class InformationManager
    {
        public static void DisplayMessage(InformationMessage message)
        {
            // Prints to the console in this stub, whereas the game shows the text in its on-screen
            // message log.
            Console.WriteLine(message.Text);
        }
    }
}
namespace TaleWorlds.CampaignSystem
{
    public class CharacterObject
    {
        public bool IsHero;
    }
    public class TroopRoster : Dictionary<CharacterObject, int>
    {
        public int GetTroopCount(CharacterObject character)
        {
            TryGetValue(character, out int count);
            return count;
        }
    }
    public class MobileParty
    {
        public static MobileParty MainParty = new MobileParty();
        public TroopRoster PrisonRoster = new TroopRoster();
    }
}
namespace TaleWorlds.CampaignSystem.SandBox.CampaignBehaviors
{
    public class RecruitPrisonersCampaignBehavior
    {
        public virtual int GetRecruitableNumber(CharacterObject character)
        {
            // Always 0 in this stub, whereas the game works out how many of that prisoner can be
            // recruited.
            return 0;
        }
    }
}
namespace TaleWorlds.MountAndBlade
{
    public abstract class MBSubModuleBase
    {
        protected internal virtual void OnSubModuleLoad()
        {
        }
        protected internal virtual void OnBeforeInitialModuleScreenSetAsRoot()
        {
        }
        static void Main(string[] args)
        {
            var module = (MBSubModuleBase)Assembly.LoadFrom(args[0]).CreateInstance(args[1]);
            module.OnSubModuleLoad();
            module.OnBeforeInitialModuleScreenSetAsRoot();
            for (int i = 2; i < args.Length; i++)
            {
                var parts = args[i].Split(':');
                var character = new CharacterObject { IsHero = parts.Length > 2 };
                MobileParty.MainParty.PrisonRoster[character] = int.Parse(parts[1]);
                Console.WriteLine(parts[0] + ": " + new RecruitPrisonersCampaignBehavior().GetRecruitableNumber(parts[0] == "" ? null : character));
            }
        }
    }
}
