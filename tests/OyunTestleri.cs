/*
 * Drives the game through Calistir lines and checks scene indexes, positions, visibility and
 * static counters. The constructor loads scene 0, runs one frame to build the menu and clicks
 * playbutton, whose frame builds the game scene. As a result, each test starts in a newly built
 * game, with Engine.objects and pending timers cleared by the load.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static Baslat;

// One class, as the game's values are static.
public class OyunTestleri
{
    /// <summary>
    /// A contact between top and zemin; three of them bring up the bitis panel, as
    /// Her_temas_can_goturur_sifirda_oyun_biter shows.
    /// </summary>
    const string Bitir = "hit top zemin";

    public OyunTestleri()
    {
        SceneManager.LoadScene(0);
        Oyna("wait 0", "click playbutton");
    }

    static int Oyna(params string[] satirlar)
    {
        Array.ForEach(satirlar, Calistir);
        return SceneManager.GetActiveScene().buildIndex;
    }

    [Fact]
    public void Oyna_oyunu_yukler()
    {
        // After losing, returning to the menu and playing again, candegeri is back at 3, and one
        // second (64 frames) gives a skor1 of 1.
        Assert.Equal(1, Oyna(Bitir, Bitir, Bitir, "click menu_Button", "click playbutton", "wait 1"));
        Assert.Equal((3, 1), (spawn_kontrol.candegeri, skor.skor1));
    }

    [Fact]
    public void Bitisten_ve_menuden_cikilir()
    {
        Oyna(Bitir, Bitir, Bitir, "click quit_button");
        Assert.True(Application.quitCalled);
        Application.quitCalled = false;
        Oyna("click menu_Button", "click quit_button");
        Assert.True(Application.quitCalled);
    }

    [Fact]
    public void Karakter_sinirda_durur()
    {
        Oyna("axis 1", "wait 1");
        // One second of full right input ends clamped at x 8.4, while y keeps the -13.1 that Nesne
        // set.
        Assert.Equal(new Vector3(8.4f, -13.1f, 0f), Bul("karakter").transform.position);
    }

    [Fact]
    public void Dusman_yarim_saniyede_gelir_iki_bucukta_gider()
    {
        Oyna("wait 3");
        var dusmanlar = Engine.objects.FindAll(o => o.name == "dusman");
        Assert.Equal(5, dusmanlar.Count);
        Assert.All(dusmanlar, o => Assert.True(o.transform.position is { y: 12f, x: >= -8f and <= 8f }));
    }

    [Fact]
    public void Dusman_yalniz_zeminde_gider()
    {
        Oyna("wait 0", "hit dusman karakter");
        Assert.NotNull(Bul("dusman"));
        Oyna("hit dusman zemin");
        // Destroy with no delay queues a timer due at the current time, so the frame run after the
        // hit removes the dusman.
        Assert.Null(Bul("dusman"));
    }

    [Fact]
    public void Her_temas_can_goturur_sifirda_oyun_biter()
    {
        Oyna("hit top spawner");
        Assert.Equal(0f, Bul("top").transform.position.y);
        Assert.Null(Bul("can3"));
        Oyna("hit top zemin");
        var ilk = Bul("top").transform.position;
        Oyna("hit top karakter");
        var son = Bul("top").transform.position;
        Assert.True(ilk is { x: >= -3f and <= 3f, y: >= 9.4f and <= 20f });
        Assert.True(son is { x: >= -3f and <= 2.6f, y: >= 9.4f and <= 11f });
        Assert.True(Vector2.Distance(ilk, son) >= 1f);
        Assert.True(Bul("bitis").activeSelf);
        // With timeScale 0, Engine.Contact ignores any further hits.
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void Skor_saniyede_bir_artar()
    {
        Oyna("wait 3");
        Assert.Equal("3", Bul("skor").components.OfType<skor>().Single().skor_yazi.text);
    }

    [Fact]
    public void Escape_durdurur_ve_surdurur()
    {
        Oyna("esc", "wait 2");
        Assert.True(Bul("panel3").activeSelf);
        Assert.Single(Engine.objects, o => o.name == "dusman");
        Oyna("esc", "wait 1");
        Assert.False(Bul("panel3").activeSelf);
        // A single dusman and a skor1 of 1 after three seconds show that the two paused seconds
        // added no game time.
        Assert.Equal(1, skor.skor1);
    }

    [Fact]
    public void Yeniden_oyna_bastan_baslatir()
    {
        // YenidenOyna reloads scene 1 and restores lives, score and timeScale.
        Assert.Equal(1, Oyna("wait 1", Bitir, Bitir, Bitir, "click YenidenOyna"));
        Assert.Equal((3, 0, 1f), (spawn_kontrol.candegeri, skor.skor1, Time.timeScale));
    }

    [Fact]
    public void Ana_menu_menuyu_yukler()
    {
        Assert.Equal(0, Oyna(Bitir, Bitir, Bitir, "click menu_Button"));
    }
}
