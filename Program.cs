// The host's part: builds the scenes and plays input lines (README.md).
using System;
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Registers two scene builders in build order, then reads console lines until they run out or
/// Application.Quit is called. Each line goes through Calistir, which turns it into an input, a
/// contact or a click and then runs frames. After each line, the active scene index and the name,
/// position, hidden flag and text of every object in Engine.objects are printed.
/// </summary>
public static class Baslat
{
    // The build order.
    static Baslat() => SceneManager.scenes = new Action[] { () => Nesne("menu").AddComponent<menukod>(), Oyun };

    public static void Main()
    {
        // LoadScene only records the index, and the Frame after it builds scene 0 at its end, so
        // the menu exists before any line is read.
        SceneManager.LoadScene(0);
        Engine.Frame();
        for (string satir; !Application.quitCalled && (satir = Console.ReadLine()) != null;)
        {
            Calistir(satir);
            Console.WriteLine($"> {satir}\nsahne {SceneManager.GetActiveScene().buildIndex}");
            foreach (var o in Engine.objects)
            {
                var p = o.transform.position;
                var yazi = o.components.OfType<TextMeshProUGUI>().FirstOrDefault()?.text;
                Console.WriteLine($"  {o.name} ({p.x:0.00}, {p.y:0.00}){(o.activeSelf ? "" : " hidden")} {yazi}".TrimEnd());
            }
        }
    }

    static void Oyun()
    {
        Nesne("karakter", "karakter", -13.1f).AddComponent<Hareket>();
        Nesne("zemin", "carpisma");
        var spawner = Nesne("spawner", y: 12f).AddComponent<dusman_spawn>();
        // The prefab object is never added to Engine.objects, so it gets no Start or Update and is
        // not printed; spawned copies take clones of its components.
        Ayarla(spawner, "dusman_Prefab", new[] { new GameObject("dusman").AddComponent<carpisma_k>().gameObject });
        Ayarla(spawner, "mint", -8f);
        Ayarla(spawner, "maxt", 8f);
        var top = Nesne("top").AddComponent<spawn_kontrol>();
        top.canlar = new[] { "can1", "can2", "can3" }.Select(ad => Nesne(ad).AddComponent<RawImage>()).ToArray();
        top.Panel = Nesne("bitis", aktif: false);
        top.Panel.AddComponent<yenidenbasla>();
        top.Panel.AddComponent<anamenu>();
        top.Panel.AddComponent<quit>();
        Nesne("skor").AddComponent<skor>().gameObject.AddComponent<TextMeshProUGUI>();
        Nesne("duraklatma").AddComponent<Duraklatma>().panel3 = Nesne("panel3", aktif: false);
    }

    static GameObject Nesne(string ad, string etiket = "Untagged", float y = 0f, bool aktif = true)
    {
        var o = new GameObject(ad) { tag = etiket, activeSelf = aktif, transform = { position = new(0f, y, 0f) } };
        Engine.objects.Add(o);
        return o;
    }

    /// <summary>
    /// A wrong field name makes GetField return null and SetValue throw.
    /// </summary>
    static void Ayarla(dusman_spawn spawner, string alan, object deger) =>
        typeof(dusman_spawn).GetField(alan, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(spawner, deger);

    public static GameObject Bul(string ad) => Engine.objects.Find(o => o.name == ad);

    public static void Calistir(string satir)
    {
        var s = satir.Split(' ');
        // For wait, seconds become frames: "wait 1" gives 1/(1/64) = 64, and the loop below runs
        // Frame 64 times. "wait 0" and every other command run one frame.
        var kare = s[0] == "wait" ? float.Parse(s[1]) / Engine.Step : 1f;
        switch (s[0])
        {
            case "axis":
                Input.horizontal = float.Parse(s[1]);
                break;
            case "esc":
                Input.pressed = KeyCode.Escape;
                break;
            case "hit":
                Engine.Contact(Bul(s[1]), Bul(s[2]));
                break;
            case "click":
                // Calls the public method of that name on each component of every active object;
                // components without it are skipped by the null check.
                foreach (var c in Engine.objects.FindAll(o => o.activeSelf).SelectMany(o => o.components))
                {
                    c.GetType().GetMethod(s[1])?.Invoke(c, null);
                }
                break;
        }
        do
        {
            Engine.Frame();
        }
        while (--kare >= 1f);
    }
}
