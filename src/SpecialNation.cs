/*
 * Lets a player name a nation and spread five bonus stars over attack, defence, food gain, gold
 * gain and build cost, then writes the resulting stats into the static Player1 or Player2 fields.
 * The up and down handlers only move one star between the pool and a stat. Update runs every frame
 * to disable any button whose press would push a stat outside 1 to 3 or overdraw the pool, and to
 * refresh the labels. cpressed commits the choice and then calls Helper.SetValues.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SpecialNation : MonoBehaviour
{
    public Button au, ad, dd, du, fu, fd, gd, gu, bu, bd, c;
    public Text s, ast, dst, fst, gst, bst;
    /// <summary>
    /// stars is the unspent pool, and each stat starts at 1, so stars plus the sum of (stat - 1)
    /// stays at 5 across all presses.
    /// </summary>
    private int stars=5, astars=1, dstars=1, fstars=1, gstars=1, bstars=1;
    public InputField name;
    void Start()
    {
        Helper.GetValues();
    }
    // Update is called once per frame
       void Update()
    {
        // The confirm button stays disabled until a name has been typed, so the confirm button
        // cannot commit an empty name.
        if (name.text == string.Empty)
        { c.interactable = false; }
        else
        { c.interactable = true; }
        if (astars == 1)
        { ad.interactable = false; }
        else
        { ad.interactable = true; }
        if (astars == 3)
        { au.interactable = false; }
        else
        { au.interactable = true; }
        if (fstars == 1)
        { fd.interactable = false; }
        else
        { fd.interactable = true; }
        if (fstars == 3)
        { fu.interactable = false; }
        else
        { fu.interactable = true; }
        if (dstars == 1)
        { dd.interactable = false; }
        else
        { dd.interactable = true; }
        if (dstars == 3)
        { du.interactable = false; }
        else
        { du.interactable = true; }
        if (gstars == 1)
        { gd.interactable = false; }
        else
        { gd.interactable = true; }
        if (gstars == 3)
        { gu.interactable = false; }
        else
        { gu.interactable = true; }
        if (bstars == 1)
        { bd.interactable = false; }
        else
        { bd.interactable = true; }
        if (bstars == 3)
        { bu.interactable = false; }
        else
        { bu.interactable = true; }
        // This check runs after the per-stat checks, so an empty pool overrides them and blocks
        // every up button. For example, raising 1,1,1,1,1 to 3,3,1,1,2 leaves stars at 0.
        if (stars == 0)
        { au.interactable = false;fu.interactable = false; du.interactable = false; gu.interactable = false; bu.interactable = false; }
        s.text = "You Have " + stars + " *";
        ast.text = string.Empty+astars;dst.text = string.Empty+dstars;fst.text = string.Empty +fstars;gst.text = string.Empty +gstars;bst.text = string.Empty+bstars;
    }

    public void cpressed()
    { int ncount = PlayerPrefs.GetInt("ncount");
        if(ncount==1)
        {Player2.R = name.text;
            Player2.Money = 650;
            Player2.Food = 250;
            Player2.Soldier = 125;
            // Stats scale with stars: attack gives 6, 12 or 18, defence gives 7, 14 or 21, and
            // food and gold give 4, 8 or 12.
            Player2.AD = astars * 6;
            Player2.DD = dstars * 7;
            Player2.FG = fstars * 4;
            Player2.GG = gstars * 4;
            // Build cost falls as stars rise: 1 star gives 100, 2 give 80, and 3 give 60, which
            // becomes 50 after the extra 10 below.
            Player2.BC = 120-(bstars*20);
            if (bstars == 3)
            { Player2.BC = Player2.BC - 10; }
        }
        else
        {
            Player1.R = name.text;
            Player1.Money = 650;
            Player1.Food = 250;
            Player1.Soldier = 125;
            Player1.AD = astars * 6;
            Player1.DD = dstars * 7;
            Player1.FG = fstars * 4;
            Player1.GG = gstars * 4;
            // Same build cost rule as the Player2 branch, from 100 down to 50.
            Player1.BC = 120 - (bstars * 20);
            if (bstars == 3)
            { Player1.BC = Player1.BC - 10; }
        }
        Helper.SetValues();
    }
    /// <summary>
    /// The up handlers do no bounds check; the cap of 3 per stat and the empty-pool limit hold only
    /// because Update disables the buttons.
    /// </summary>
    public void aupressed()
    {
        astars = astars + 1;
        stars = stars - 1;
    }
    public void fupressed()
    {
        fstars = fstars + 1;
        stars = stars - 1;
    }
    public void dupressed()
    {
        dstars = dstars + 1;
        stars = stars - 1;
    }
    public void gupressed()
    {
        gstars = gstars + 1;
        stars = stars - 1;
    }
    public void bupressed()
    {
        bstars = bstars + 1;
        stars = stars - 1;
    }
    /// <summary>
    /// The down handlers likewise rely on Update disabling them at 1, which keeps each stat from
    /// dropping below its starting star.
    /// </summary>
    public void adpressed()
    {
        astars = astars - 1;
        stars = stars + 1;
    }
    public void fdpressed()
    {
        fstars = fstars - 1;
        stars = stars + 1;
    }
    public void ddpressed()
    {
        dstars = dstars - 1;
        stars = stars + 1;
    }
    public void gdpressed()
    {
        gstars = gstars - 1;
        stars = stars + 1;
    }
    public void bdpressed()
    {
        bstars = bstars - 1;
        stars = stars + 1;
    }
}
