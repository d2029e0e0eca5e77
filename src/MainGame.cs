using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The video poker table. The first deal takes the bet and deals five cards; the second replaces
/// all five from the same deck and pays the final hand by the pay table.
/// </summary>
public class MainGame : MonoBehaviour
{
    public static MainGame the;

    public const int STATE_IDLE = 0;
    public const int STATE_DEALING = 1;
    public const int STATE_DRAW = 2;
    public const int STATE_DEALING2 = 3;

    public int gameState = STATE_IDLE;

    public GameObject infoPanel;
    public GameObject oocPanel;
    public GameObject languagePanel;
    public GameObject creditsPanel;

    public TextMesh[] cardTexts;
    public TextMesh creditText;
    public TextMesh betText;
    public TextMesh winText;

    /// <summary>
    /// Seconds between two dealt cards.
    /// </summary>
    public float dealDelay = 0.1f;

    public const int MAXBET = 5;

    /// <summary>
    /// In the order of LanguageController's pay table entries, which show the same multipliers.
    /// </summary>
    static readonly int[] payMultipliers = new int[] { 1, 2, 3, 5, 8, 10, 50, 100, 500 };

    const string Ranks = "23456789TJQKA";
    const string Suits = "CDHS";

    int bet = 1;
    List<string> deck = new List<string>();
    string[] hand = new string[5];

    void Awake()
    {
        the = this;
    }

    void Update()
    {
        creditText.text = LanguageMgr.Instance.Balance + " " + GlobalVars.Instance.TotalCoins;
        betText.text = LanguageMgr.Instance.Bet + " " + bet;
    }

    public void ChangeBet(int direction)
    {
        // The bet stays as it is while a hand is in play.
        if (gameState != STATE_IDLE)
        {
            return;
        }
        bet += direction;
        if (bet < 1)
        {
            bet = 1;
        }
        if (bet > MAXBET)
        {
            bet = MAXBET;
        }
    }

    public void ChangeCredit(int amount)
    {
        GlobalVars.Instance.TotalCoins += amount;
    }

    public void DealCards()
    {
        if (gameState == STATE_IDLE)
        {
            if (GlobalVars.Instance.TotalCoins < bet)
            {
                // The panel's text (LanguageMgr.donothaveenough) promises these 100 credits.
                OpenOOCPanel(true);
                ChangeCredit(100);
                return;
            }
            ChangeCredit(-bet);
            LanguageController.Instance.PressDealText.text = "";
            ShuffleDeck();
            winText.text = "";
            StartCoroutine(DealHand(STATE_DEALING));
        }
        else if (gameState == STATE_DRAW)
        {
            StartCoroutine(DealHand(STATE_DEALING2));
        }
    }

    IEnumerator DealHand(int dealingState)
    {
        gameState = dealingState;
        for (int i = 0; i < hand.Length; i++)
        {
            cardTexts[i].text = "";
        }
        for (int i = 0; i < hand.Length; i++)
        {
            yield return new WaitForSeconds(dealDelay);
            hand[i] = deck[deck.Count - 1];
            deck.RemoveAt(deck.Count - 1);
            cardTexts[i].text = hand[i];
        }
        if (dealingState == STATE_DEALING)
        {
            gameState = STATE_DRAW;
        }
        else
        {
            PayHand();
            gameState = STATE_IDLE;
        }
    }

    void PayHand()
    {
        int payIndex = RateHand(hand);
        if (payIndex < 0)
        {
            winText.text = LanguageMgr.Instance.TryAgain;
        }
        else
        {
            int won = bet * payMultipliers[payIndex];
            ChangeCredit(won);
            winText.text = LanguageMgr.Instance.win + " " + won;
        }
        GlobalVars.Instance.SaveCheck();
    }

    void ShuffleDeck()
    {
        deck.Clear();
        foreach (char suit in Suits)
        {
            foreach (char rank in Ranks)
            {
                deck.Add("" + rank + suit);
            }
        }
        for (int i = deck.Count - 1; i > 0; i--)
        {
            int j = Random.Range(0, i + 1);
            string card = deck[i];
            deck[i] = deck[j];
            deck[j] = card;
        }
    }

    /// <summary>
    /// The hand's index in the pay table, or -1 when it pays nothing. Cards are a rank and a suit,
    /// e.g. "QH" or "TS".
    /// </summary>
    internal static int RateHand(string[] cards)
    {
        int[] counts = new int[Ranks.Length];
        bool flush = true;
        foreach (string card in cards)
        {
            counts[Ranks.IndexOf(card[0])]++;
            flush &= card[1] == cards[0][1];
        }

        int pairs = 0;
        int threes = 0;
        int fours = 0;
        int run = 0;
        bool highPair = false;
        bool straight = false;
        for (int r = 0; r < counts.Length; r++)
        {
            if (counts[r] == 2)
            {
                pairs++;
                highPair |= r >= Ranks.IndexOf('J');
            }
            threes += counts[r] == 3 ? 1 : 0;
            fours += counts[r] == 4 ? 1 : 0;
            run = counts[r] == 1 ? run + 1 : 0;
            straight |= run == 5;
        }
        // The ace also plays low, below the two: A2345.
        straight |= counts[12] == 1 && counts[0] == 1 && counts[1] == 1 && counts[2] == 1 && counts[3] == 1;

        if (straight && flush)
        {
            // Only the ten-to-ace straight flush holds both a ten and an ace.
            return counts[Ranks.IndexOf('T')] == 1 && counts[12] == 1 ? 8 : 7;
        }
        if (fours == 1)
        {
            return 6;
        }
        if (threes == 1 && pairs == 1)
        {
            return 5;
        }
        if (flush)
        {
            return 4;
        }
        if (straight)
        {
            return 3;
        }
        if (threes == 1)
        {
            return 2;
        }
        if (pairs == 2)
        {
            return 1;
        }
        return highPair ? 0 : -1;
    }

    public void OpenInfoPanel(bool open)
    {
        infoPanel.SetActive(open);
    }

    public void OpenOOCPanel(bool open)
    {
        oocPanel.SetActive(open);
    }

    public void OpenLanguagePanel(bool open)
    {
        languagePanel.SetActive(open);
    }

    public void OpenCreditsPanel(bool open)
    {
        creditsPanel.SetActive(open);
    }
}
