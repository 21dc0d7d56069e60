// The rules, branches and error paths the jobs rest on, related cases grouped.
using System.Linq;
using Facebook.Unity;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class RuleTests : GameTest
{
    /// <summary>
    /// Range(1, 3) yields 1, 2 and 3, so the count of active ChestItem objects is between 0 and 3;
    /// a count of 0 means no chest opened.
    /// </summary>
    static int ChestItemsShown() => Enumerable.Range(1, 3).Count(i => Active("ChestItem" + i));

    [Fact]
    public void TooFewCoinsChangeNothingButExactlyEnoughPays()
    {
        // With 400 coins, the wall gun purchase through the trigger and the e key must not show
        // the model, and a 401 charge must leave the balance at 400.
        StartWithCoins(400);
        Do("enter WallGun Player", "key e", "wait 0.02");
        Assert.False(Active("WallGunModel"));
        Do("send LootCoins payLC 401");
        Assert.Equal(400, Get<LootCoins>("LootCoins").FINALLoot_Coins);

        // Exactly 400 is enough here: the chest opens with one item shown, which also brings the
        // balance to 0.
        Do("send Lootbox openlootbox 400");
        Assert.Equal(1, ChestItemsShown());
        // After the reset, a price of 1 with 0 coins must open nothing, leave the buy button
        // usable, and keep both labels and the saved value at 0.
        Do("send Lootbox resetlootbox", "send Lootbox openlootbox 1");
        Assert.Equal(0, ChestItemsShown());
        Assert.True(Get<Button>("ChestBuyButton").interactable);
        Assert.Equal(("0", "0"), (Label("CoinsText"), Label("CoinsText2")));
        Assert.Equal(0, PlayerPrefs.GetInt("FINALLoot_Coins"));
    }

    [Fact]
    public void WeaponPowerThresholdsAreStrictAndOneChargeCanCrossSeveral()
    {
        var marker = Get<BS_Marker_Manager>("Weapon1Marker");
        // Before activeChargeLogo is sent, added charge is ignored and stays 0.
        Do("send Weapon1 addcharge 50", "wait 0.02");
        Assert.Equal(0, Get<WeaponPowerCharge>("Weapon1").charge);
        // After activation, 30 alone stays at Level 0 with damage 10.
        Do("send Weapon1 activeChargeLogo", "send Weapon1 addcharge 30", "wait 0.02");
        Assert.Equal("Level 0", Label("Weapon1Level"));
        Assert.Equal(10, marker._damage);
        // A further 90 in one call must jump straight to Level 4, damage 30, all four particle
        // objects and the max marker.
        Do("send Weapon1 addcharge 90", "wait 0.02");
        Assert.Equal("Level 4", Label("Weapon1Level"));
        Assert.Equal(30, marker._damage);
        Assert.All(Enumerable.Range(1, 4), i => Assert.True(Active("Weapon1Particles" + i)));
        Assert.True(Active("Weapon1Max"));
    }

    [Fact]
    public void StoreRefusesBeforeStartAndUnknownProducts()
    {
        // Buying and restoring right after start are refused with the not-initialized logs.
        Do("send Purchaser Buy100gold");
        Assert.True(Logged("BuyProductID FAIL. Not initialized."));
        Do("send Purchaser RestorePurchases");
        Assert.True(Logged("RestorePurchases FAIL. Not initialized."));
        // After the store has had time to start, an unknown id such as gold42 is refused and no
        // coins are added.
        Do("wait 0.04", "send Purchaser BuyProductID gold42", "wait 0.02");
        Assert.True(Logged("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase"));
        Assert.Equal(0, Get<LootCoins>("LootCoins").FINALLoot_Coins);
    }

    [Fact]
    public void CancelledSignInKeepsTheLoggedOutDialogUntilLogin()
    {
        // A null SignInAs makes the sign-in attempted after start fail, so the logged-out dialog
        // must stay and PlayFab must not be marked logged on.
        FB.SignInAs = null;
        Do("wait 0.2");
        Assert.True(Logged("Could not log in to facebook."));
        Assert.True(Active("DialogLoggedOut"));
        Assert.False(Active("DialogLoggedIn") || Active("Leaderboard"));
        Assert.False(FacebookAndPlayFabInfo.isLoggedOnPlayFab);

        // Logging in by hand as 10001 then switches to the logged-in dialog with the greeting for
        // that user.
        FB.SignInAs = "10001";
        Do("send FacebookManager Login", "wait 0.2");
        Assert.True(Active("DialogLoggedIn"));
        Assert.Equal("Hello Alex", Label("Username"));
    }

    [Fact]
    public void ShareRewardNeedsLoginAndPaysOnce()
    {
        // Sharing while logged out is refused, the reward logo stays visible and no coins are
        // paid.
        FB.SignInAs = null;
        Do("wait 0.2", "send FacebookManager ShareWithFacebook", "wait 1.1");
        Assert.True(Logged("Can not share with Facebook without login."));
        Assert.True(Active("ShareRewardLogo"));
        Assert.Equal(0, Get<LootCoins>("LootCoins").FINALLoot_Coins);

        FB.SignInAs = "10001";
        // Two shares after login must pay 1000 only once in total and set the rewarded flag to 1.
        Do("send FacebookManager Login", "wait 0.2", "send FacebookManager ShareWithFacebook", "send FacebookManager ShareWithFacebook", "wait 2");
        Assert.Equal(1000, Get<LootCoins>("LootCoins").FINALLoot_Coins);
        Assert.Equal(1, PlayerPrefs.GetInt("rewarded"));
    }

    [Fact]
    public void FreeChestNeedsAFinishedVideo()
    {
        // A skipped and a failed video each log their own message and open no chest.
        foreach (var result in new[] { ShowResult.Skipped, ShowResult.Failed })
        {
            Advertisement.NextResult = result;
            Do("send Lootbox freelootbox", "wait 0.02");
        }
        Assert.True(Logged("The ad was skipped before reaching the end."));
        Assert.True(Logged("Error: The ad failed to be shown."));
        // A Finished result alone is not enough: with no ad ready, no chest opens and the buy
        // button stays usable.
        Advertisement.NextResult = ShowResult.Finished;
        Advertisement.Ready = false;
        Do("send Lootbox freelootbox", "wait 0.02");
        Assert.Equal(0, ChestItemsShown());
        Assert.True(Get<Button>("ChestBuyButton").interactable);
    }

    [Fact]
    public void PaintingWithSeveralPartsAndFlags()
    {
        // With a3 set and Colorid2[9] set beforehand, colour 4 for area 1 must set exactly index 4
        // in Colorid and Colorid3, while Colorid2 keeps only 9.
        var changer = Get<Change_colors>("ColorChanger");
        changer.a3 = true;
        changer.Colorid2[9] = true;
        Do("send ColorChanger changearea1color 4");
        Assert.Equal(new[] { 4 }, Enumerable.Range(0, 36).Where(i => changer.Colorid[i]));
        Assert.Equal(new[] { 4 }, Enumerable.Range(0, 36).Where(i => changer.Colorid3[i]));
        Assert.Equal(new[] { 9 }, Enumerable.Range(0, 36).Where(i => changer.Colorid2[i]));

        // With Colorid3 flags 3 and 8 set and 4 cleared, applying the custom colours gives
        // BodyPart1 the Paint3 material.
        changer.Colorid3[4] = false;
        changer.Colorid3[8] = true;
        changer.Colorid3[3] = true;
        Do("send ColorChanger applycostumcolors");
        Assert.Equal("Paint3", Get<MeshRenderer>("BodyPart1").material.name);
    }

    [Fact]
    public void ColoursShowExactlyTheirFlagsAndAllReload()
    {
        var saves = Get<PlayerPrefsSaves>("PlayerPrefsSaves");
        // Colours 3, 100, 115 and 116 are saved, and the Color objects for 3, 100 and 115 must
        // then be shown.
        Do("wait 0.02", "send PlayerPrefsSaves savecolor 3", "send PlayerPrefsSaves savecolor 100", "send PlayerPrefsSaves savecolor 115", "send PlayerPrefsSaves savecolor 116", "wait 0.02");
        Assert.True(Active("Color3") && Active("Color100") && Active("Color115"));
        // Clearing a flag hides its Color object by the next frame.
        saves.colors[3] = false;
        Do("wait 0.02");
        Assert.False(Active("Color3"));

        // After saving and restarting, colour 116 is set again.
        Do("send ColorSaves save");
        Restart();
        Do("wait 0.02");
        saves = Get<PlayerPrefsSaves>("PlayerPrefsSaves");
        Assert.True(saves.colors[116]);
        // Emptying all 117 flags and calling load must bring back exactly 100 and 115; 3 was
        // cleared before the save.
        saves.colors = new bool[117];
        Get<Loadsaving>("ColorSaves").load();
        Assert.Equal(new[] { 100, 115 }, Enumerable.Range(0, 117).Where(i => saves.colors[i]));
    }
}
