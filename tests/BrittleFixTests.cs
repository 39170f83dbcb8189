/*
 * Tests the plug-in's patched Deck check against stubbed game state. The static constructor loads
 * the plug-in once, before any test runs. Each test's constructor resets the static save and run
 * state, so boons, story events and the Ascension flag set by one test don't carry into the next.
 */
using System.Linq;
using DiskCardGame;
using Xunit;

namespace BetterStartingHandsTests
{
    public class BrittleFixTests
    {
        static BrittleFixTests()
        {
            new BetterStartingHands.BetterStartingHands().Awake();
        }

        // Resets the run state that each test changes.
        public BrittleFixTests()
        {
            SaveFile.IsAscension = false;
            SaveManager.SaveFile = new SaveFile();
            RunState.Run = new RunState();
        }

        static bool Can(CardInfo card, params CardInfo[] hand)
        {
            return new Deck().CardCanBePlayedByTurn2WithHand(card, hand.ToList());
        }

        static void AddBoon(BoonData.Type type)
        {
            RunState.Run.playerDeck.Boons.Add(new BoonData { type = type });
        }

        [Fact]
        public void LoadingPatchesTheCheck()
        {
            // An empty card costs nothing, so only the patch can turn the stub's fixed false into
            // true.
            Assert.True(Can(new CardInfo()));
        }

        [Fact]
        public void BloodTakesOneFreeSacrificableCardAPoint()
        {
            CardInfo card = new CardInfo { BloodCost = 2 };
            Assert.True(Can(card, new CardInfo(), new CardInfo()));
            // Only the plain card here is both free and sacrificable, which gives one point
            // against a cost of two.
            Assert.False(Can(card, new CardInfo(), new CardInfo { Sacrificable = false }, new CardInfo { BloodCost = 1 }));
        }

        [Fact]
        public void BonesTakeOneFreeHoarderTwoCardABone()
        {
            CardInfo card = new CardInfo { BonesCost = 2 }, hoarder = new CardInfo { abilities = { Ability.HoarderTwo } };
            Assert.True(Can(card, hoarder, hoarder));
            // A card without HoarderTwo adds no bone, so this hand gives one bone of the two
            // needed.
            Assert.False(Can(card, hoarder, new CardInfo()));
        }

        [Fact]
        public void BoneBoonsCountBeforeLatchPackOrInAscension()
        {
            CardInfo card = new CardInfo { BonesCost = 2 };
            AddBoon(BoonData.Type.BoneLord);
            Assert.False(Can(card));
            AddBoon(BoonData.Type.BoneLord);
            Assert.True(Can(card));
            // Once this event is done, the boons stop counting until the Ascension flag brings
            // them back.
            SaveManager.SaveFile.storyEvents.completedEvents.Add(StoryEvent.LatchPackUnlocked);
            Assert.False(Can(card));
            SaveFile.IsAscension = true;
            Assert.True(Can(card));
            RunState.Run = new RunState();
            // A single BoneDigger covers both bones, with the event still done and Ascension still
            // set.
            AddBoon(BoonData.Type.BoneDigger);
            Assert.True(Can(card));
        }

        [Fact]
        public void EnergyUpToTwo()
        {
            Assert.True(Can(new CardInfo { EnergyCost = 2 }));
            Assert.False(Can(new CardInfo { EnergyCost = 3 }));
        }

        [Fact]
        public void OneMatchingGemCardCoversItsColour()
        {
            CardInfo card = new CardInfo { GemsCost = { GemType.Green, GemType.Green } };
            // One AddGreen card covers both green gems, while an AddOrange card covers neither.
            Assert.True(Can(card, new CardInfo { abilities = { Ability.AddGreen } }));
            Assert.False(Can(card, new CardInfo { abilities = { Ability.AddOrange } }));
        }
    }
}
