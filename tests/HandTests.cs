/*
 * Checks that MainGame.RateHand maps five cards, each rank then suit with T for ten, to a pay
 * index: 8 for a royal flush down to 0 for jacks or better. Ace-low runs count, wrap-around runs
 * don't, and low pairs give -1.
 */
using Xunit;

public class HandTests
{
    [Theory]
    [InlineData("AH KH QH JH TH", 8)]
    [InlineData("9S KS QS JS TS", 7)]
    [InlineData("AD 2D 3D 4D 5D", 7)]
    [InlineData("7C 7D 7H 7S 2C", 6)]
    [InlineData("3C 3D 3H 9S 9C", 5)]
    [InlineData("2H 8H 4H JH KH", 4)]
    [InlineData("9C TD JH QS KC", 3)]
    [InlineData("AC 2D 3H 4S 5C", 3)]
    [InlineData("QC KD AH 2S 3C", -1)]
    [InlineData("5C 5D 5H KS 2C", 2)]
    [InlineData("4C 4D KH KS 2C", 1)]
    [InlineData("JC JD 3H 8S 2C", 0)]
    [InlineData("TC TD 3H 8S 2C", -1)]
    [InlineData("AC 9D 3H 8S 2C", -1)]
    public void HandsRateByThePayTable(string hand, int payIndex)
    {
        Assert.Equal(payIndex, MainGame.RateHand(hand.Split(' ')));
    }
}
