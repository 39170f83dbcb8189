// Stand-in for the card game, a host program (its DiskCardGame classes and the Pixelplacement Singleton):
// only the members the plug-in calls, holding the state that a run of the game would give.
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Pixelplacement;

namespace Pixelplacement
{
    public class Singleton<T> where T : new()
    {
        public static T Instance = new T();
    }
}

namespace DiskCardGame
{
    public enum Ability { HoarderTwo, AddGreen, AddOrange, AddBlue }

    public enum GemType { Green, Orange, Blue }

    public enum StoryEvent { LatchPackUnlocked }

    public class CardInfo
    {
        public int BloodCost, BonesCost, EnergyCost;
        public bool Sacrificable = true;
        public List<GemType> GemsCost = new List<GemType>();
        public List<Ability> abilities = new List<Ability>();

        public int CostTier => BloodCost + BonesCost + EnergyCost + GemsCost.Count;

        public bool HasAbility(Ability ability)
        {
            return abilities.Contains(ability);
        }
    }

    public class Deck
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CardCanBePlayedByTurn2WithHand(CardInfo card, List<CardInfo> hand)
        {
            // Always false in this stub, unlike the game, which works the answer out from the card
            // and hand; so any true result comes from the plug-in's patch.
            return false;
        }
    }

    public class StoryEventsData
    {
        public List<StoryEvent> completedEvents = new List<StoryEvent>();
    }

    public class SaveFile
    {
        public static bool IsAscension;
        public StoryEventsData storyEvents = new StoryEventsData();
    }

    public static class SaveManager
    {
        public static SaveFile SaveFile = new SaveFile();
    }

    public class BoonData
    {
        public enum Type { BoneDigger, BoneLord }

        public Type type;
    }

    public class DeckInfo
    {
        public List<BoonData> Boons = new List<BoonData>();
    }

    public class RunState
    {
        public static RunState Run = new RunState();
        public DeckInfo playerDeck = new DeckInfo();
    }

    public class BoonsHandler : Singleton<BoonsHandler>
    {
        public bool HasBoonOfType(BoonData.Type type)
        {
            return RunState.Run.playerDeck.Boons.Exists(x => x.type == type);
        }
    }
}
