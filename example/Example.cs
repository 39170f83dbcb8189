#:project ../src/BetterStartingHands.csproj
#:property PublishAot=false
// The start: loads the plug-in as the loader would, then asks the patched check, as the game does when it deals.
using DiskCardGame;

new BetterStartingHands.BetterStartingHands().Awake();
var hand = new List<CardInfo> { new CardInfo(), new CardInfo() };
foreach (int blood in new[] { 2, 3 })
{
    Console.WriteLine($"blood {blood}: {new Deck().CardCanBePlayedByTurn2WithHand(new CardInfo { BloodCost = blood }, hand)}");
}
