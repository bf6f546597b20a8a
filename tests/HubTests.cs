/*
 * Plays the intro and hub scenes through Game's typed commands (click, hover, key, wait) and
 * checks the reported lines, such as on:, off:, play:, text: and selected:. Most object names come
 * from Scenes' OWNER.FIELD naming, so a test that expects WorldSelection.BGLetras relies on that
 * scheme. Each test starts from a new Game, which resets the player, the listener volume and the
 * task list. A few tests instead read the Link files from src/Assembly-CSharp, parse JSON or
 * register a one-object scene of their own.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// Around the activities, and the parts that no script calls.
public class HubTests
{
    [Fact]
    public void IntroShowsRabitoPlaysItsSoundAndTabLoadsTheHub()
    {
        // Only the hub gets Game's opening wait, so the intro starts at game time zero.
        var game = new Game(Scenes.Intro);
        var intro = game.Run("click Start", "wait 1");
        Assert.Contains("log: Pro :0.9", intro);
        Assert.Contains("on: Rabito", intro);
        Assert.Contains("off: Start", intro);
        Assert.Contains("text: TextoSkip = \"Presiona la tecla TAB para saltar la introducción\"", intro);
        // The menu's sound must start between 0.50 and 0.59 s of game time.
        Assert.Matches(@"\[0\.5\d\] play: MainMenu.Audio", intro);
        Assert.DoesNotContain("scene: MundosHub", intro);
        Assert.Contains("scene: MundosHub", game.Run("key tab"));
    }

    [Fact]
    public void IntroLoadsTheHubAfterItsWaitAndClosesTheLicence()
    {
        var game = new Game(Scenes.Intro);
        Assert.Contains("off: Licencia", game.Run("click CerrarLicencia"));
        // Nothing loads 28.9 s after Start, but 0.2 s later the hub has loaded, so the intro's
        // wait ends between 28.9 and 29.1 s.
        Assert.DoesNotContain("scene:", game.Run("click Start", "wait 28.9"));
        Assert.Contains("scene: MundosHub", game.Run("wait 0.2"));
    }

    [Fact]
    public void HubStartsWithTePresentoSonidosInSpanish()
    {
        var game = new Game(Scenes.Intro);
        // Tab skips the intro, and the hub's first activity is given 3 s to show its title and
        // intro.
        var hub = game.Run("click Start", "key tab", "wait 3");
        Assert.Contains("text: TituloActividad = \"Te presento sonidos\"", hub);
        Assert.Contains("on: WorldSelection.BGLetras", hub);
        Assert.Contains("play: TePresentoSonidos.IntroActividadESP", hub);
        Assert.Contains("text: CaracterActividad = \"A\"", game.Run("key a"));
    }

    [Fact]
    public void LanguageTurnsLabelsAndReplaysTheIntroInEnglish()
    {
        var game = new Game();
        game.Run("click ComosuenaLT", "wait 4");
        // perkFmLetras is one of the TMP_Text objects that Fill makes for Lang_Selector, named as
        // OWNER.FIELD.
        var perkins = Game.Script<TMPro.TMP_Text>("Lang_Selector.perkFmLetras");
        var size = perkins.fontSize;
        var english = game.Run("click ENGlang");
        Assert.Equal(25, perkins.fontSize);
        foreach (var label in new[] { "Letters", "Numbers", "Perkins Machine", "Suggestions:", "Help", "Credits", "Quit", " Last Instruction", "Hidden dots" })
        {
            Assert.Contains("= \"" + label + "\"", english);
        }
        Assert.Contains("on: Lang_Selector.numerosENG", english);
        Assert.Contains("play: ComosuenaLT.IntroActividadENG", english);
        Assert.False(Game.Script<_ActividadPreguntasLetras>("ComosuenaLT.ESP").enabled);
        Assert.True(Game.Script<_ActividadPreguntasLetras>("ComosuenaLT.ENG").enabled);
        // No queued task still targets the Spanish script, so its pending steps cannot run after
        // the switch.
        Assert.DoesNotContain(tareas.listaTareas, t => t.accion.Target is _ActividadPreguntasLetras { name: "ComosuenaLT.ESP" });
        var spanish = game.Run("click ESPlang");
        Assert.Contains("= \"Letras\"", spanish);
        Assert.Contains("play: ComosuenaLT.IntroActividadESP", spanish);
        Assert.Equal(size, perkins.fontSize);
    }

    [Fact]
    public void WorldMenusPlayTheirHoverSoundAndOpen()
    {
        var game = new Game();
        Assert.Contains("play: Letras.hoverBtnESP", game.Run("hover Letras"));
        game.Run("click Numeros", "wait 1");
        Assert.True(Game.Script<Dropdown_UILetras>("MenuNumeros").isOpen);
        // After a second the open menu's vertical scale is 1, to two decimals.
        Assert.Equal(1, Game.Script<RectTransform>("MenuNumeros").localScale.y, 2);
        game.Run("hover Letras");
        Assert.False(Game.Script<Dropdown_UILetras>("MenuNumeros").isOpen);
        game.Run("click ENGlang");
        Assert.Contains("play: Perkins.hoverBtnENG", game.Run("hover Perkins"));
    }

    [Fact]
    public void MenuStaysOpenWhenThePointerLeavesWhileTheKeyboardNavigates()
    {
        var game = new Game();
        // Tab is pressed while the pointer is on an activity, and then the pointer moves away onto
        // ESPlang.
        game.Run("click Numeros", "hover NumerosEscondidos", "key tab");
        game.Run("hover ESPlang");
        Assert.True(Game.Script<Dropdown_UILetras>("MenuNumeros").isOpen);
    }

    [Fact]
    public void PointerChoosesAnActivity()
    {
        var game = new Game();
        game.Run("click Numeros");
        Assert.Contains("play: NumerosEscondidos.hoverActivityESP", game.Run("hover NumerosEscondidos"));
        var chosen = game.Run("click NumerosEscondidos", "wait 3");
        Assert.Contains("text: TituloActividad = \"Números escondidos\"", chosen);
        Assert.Contains("on: WorldSelection.BGNumeros", chosen);
        Assert.Contains("on: WorldSelection.numerosEscondidosESP", chosen);
        Assert.Contains("play: NumerosEscondidos.IntroActividadESP", chosen);
        Assert.False(Game.Script<Dropdown_UILetras>("MenuNumeros").isOpen);
        // The clip's name comes from Fill's OWNER.FIELD[i] naming of the Spanish script's
        // AudioSource array.
        Assert.Contains("play: NumerosEscondidos.ESP.audiosInstrucciones[7]", game.Run("key a"));
    }

    [Theory]
    [InlineData("click ComoEmpieza", "click ESPlang", "comoEmpiezaENG")]
    [InlineData("click NumerosEscondidosPK", "click LetrasEscondidasPK", "numerosEscondidosPKENG")]
    public void TheEnglishHolderGoesOffWhenItsActivityIsLeft(string first, string then, string holder)
    {
        var game = new Game();
        // The holder must turn on with its English activity and turn off once another activity or
        // language is chosen.
        Assert.Contains("on: WorldSelection." + holder, game.Run("click ENGlang", first, "wait 1"));
        Assert.Contains("off: WorldSelection." + holder, game.Run(then, "wait 1"));
    }

    [Theory]
    [InlineData("ESP")]
    [InlineData("ENG")]
    public void EveryActivityButtonStartsItsOwnScript(string lang)
    {
        var game = new Game();
        if (lang == "ENG")
        {
            game.Run("click ENGlang", "wait 3");
        }
        // _Scripts is the array Scenes shares, holding both languages of every activity.
        var scripts = Game.Script<NavegacionTeclado>("NavegacionTeclado")._Scripts;
        foreach (var tag in new[] { "TePresentoSonidos", "ComosuenaLT", "ComoEmpieza", "TePresentoNombres", "LetrasEscondidasLT", "ObjetosEscondidosLT",
            "TePresentoNumeros", "NumerosEscondidos", "ExploracionMaquina", "PuntosEscondidosPK", "FormemosLetrasPK", "LetrasEscondidasPK",
            "TePresentoNumerosPK", "NumerosEscondidosPK" })
        {
            Assert.Contains("play: " + tag + ".hoverActivity" + lang, game.Run("hover " + tag));
            Assert.Contains("play: " + tag + ".IntroActividad" + lang, game.Run("click " + tag, "wait 1"));
            // After each click exactly one script is enabled: the one with that tag and language.
            Assert.Equal(new[] { tag + "." + lang }, scripts.Where(s => s.enabled).Select(s => s.name));
        }
    }

    [Fact]
    public void KeyboardStepsThroughWorldsAndActivities()
    {
        var game = new Game();
        // Return and three tabs come first, and the fourth tab lands on Letras with hover sound 0.
        // Two tabs in the open menu then reach ComosuenaLT with sound 5.
        game.Run("key return", "key tab", "key tab", "key tab");
        var world = game.Run("key tab");
        Assert.Contains("selected: Letras", world);
        Assert.Contains("play: NavegacionTeclado.HoverSoundsESP[0]", world);
        game.Run("key return");
        Assert.True(Game.Script<Dropdown_UILetras>("MenuLetras").isOpen);
        var activity = game.Run("key tab", "key tab");
        Assert.Contains("selected: ComosuenaLT", activity);
        Assert.Contains("play: NavegacionTeclado.HoverSoundsESP[5]", activity);
        var started = game.Run("key return", "wait 3");
        Assert.Contains("text: TituloActividad = \"¿Cómo suena?\"", started);
        Assert.Contains("play: ComosuenaLT.IntroActividadESP", started);
        var scripts = Game.Script<NavegacionTeclado>("NavegacionTeclado")._Scripts;
        Assert.Equal(new[] { "ComosuenaLT.ESP" }, scripts.Where(s => s.enabled).Select(s => s.name));
    }

    [Fact]
    public void KeyboardReturnStartsTheSelectedPerkinsActivity()
    {
        var game = new Game();
        // Three tabs and return open the Perkins menu; two more tabs select PuntosEscondidosPK
        // with hover sound 19.
        game.Run("key tab", "key tab", "key tab", "key return");
        Assert.True(Game.Script<Dropdown_UILetras>("MenuPerkins").isOpen);
        var selected = game.Run("key tab", "key tab");
        Assert.Contains("selected: PuntosEscondidosPK", selected);
        Assert.Contains("play: NavegacionTeclado.HoverSoundsESP[19]", selected);
        var started = game.Run("key return", "wait 15");
        Assert.Contains("text: TituloActividad = \"Puntos escondidos\"", started);
        Assert.Contains("on: WorldSelection.maquinaPerkinsPtos", started);
        Assert.Contains("play: PuntosEscondidosPK.IntroActividadESP", started);
        Assert.True(Game.Script<_PuntosEscondidosBR>("PuntosEscondidosPK.ESP").enabled);
        // From the running activity, this key sequence ends by starting ExploracionMaquina and
        // closes the menu.
        Assert.Contains("play: ExploracionMaquina.IntroActividadESP", game.Run("key tab", "key tab", "key tab", "key return", "key tab", "key return", "wait 1"));
        Assert.False(Game.Script<Dropdown_UILetras>("MenuPerkins").isOpen);
    }

    [Fact]
    public void KeyboardGoesPastTheLastActivityToTheNextWorld()
    {
        var game = new Game();
        // Tab and return open the Letras menu, and six more tabs step through its six activities,
        // so the next tab leaves the menu for Numeros.
        game.Run("key tab", "key return", "key tab", "key tab", "key tab", "key tab", "key tab", "key tab");
        var next = game.Run("key tab");
        Assert.Contains("selected: Numeros", next);
        Assert.Contains("play: NavegacionTeclado.HoverSoundsESP[1]", next);
    }

    [Fact]
    public void HelpStepsItsPagesMutedAndCloses()
    {
        var game = new Game();
        var open = game.Run("click Ayuda");
        Assert.Contains("on: PantallaAyudascript.Pagina1", open);
        Assert.Contains("off: CerrarApp", open);
        Assert.Equal(0, AudioListener.volume);
        // While help is open, a letter key changes no activity text.
        Assert.DoesNotContain("text: CaracterActividad", game.Run("key a", "wait 3"));
        Assert.Contains("on: PantallaAyudascript.Pagina2", game.Run("click Adelante"));
        Assert.Contains("on: PantallaAyudascript.Pagina1", game.Run("click Atras"));
        // Atras on the first page turns nothing on. After ten clicks of Adelante from page 1 reach
        // page 11, one more click turns nothing on either.
        Assert.DoesNotContain("on:", game.Run("click Atras"));
        for (var page = 2; page <= 11; page++)
        {
            game.Run("click Adelante");
        }
        Assert.DoesNotContain("on:", game.Run("click Adelante"));
        var closed = game.Run("click CerrarAyuda");
        Assert.Contains("off: PantallaAyudascript.Pagina11", closed);
        Assert.Contains("on: CerrarApp", closed);
        Assert.Equal(1, AudioListener.volume);
        game.Run("click ENGlang", "wait 3");
        var english = game.Run("click Ayuda");
        // In English the help shows its eng objects instead of the Spanish pages.
        Assert.Contains("on: PantallaAyudascript.pantallaactualeng", english);
        Assert.Contains("on: PantallaAyudascript.Pagina1eng", english);
    }

    [Theory]
    [InlineData("ESPlang", "PantallaCreditos", "CerrarCreditos")]
    [InlineData("ENGlang", "PantallaCreditosENG", "CerrarCreditosENG")]
    public void CreditsMuteAndTheirCloseButtonRestores(string lang, string screen, string close)
    {
        var game = new Game();
        game.Run("click " + lang, "wait 3");
        var open = game.Run("click Creditos");
        Assert.Contains("on: " + screen, open);
        Assert.Contains("off: CerrarApp", open);
        Assert.Equal(0, AudioListener.volume);
        // Credits mute the listener and all three channels. On closing, only the listener and
        // CanalAudioActividades are checked for being back at 1.
        Assert.Equal(0, Game.Script<AudioLogic>("AudioLogic").currentAudio.volume);
        Assert.Equal(0, Game.Script<AuLogic_IntroActividades>("AuLogic_IntroActividades").audioSonando.volume);
        Assert.Equal(0, Game.Script<CanalAudioActividades>("CanalAudioActividades").audioSonando.volume);
        Assert.DoesNotContain("text: CaracterActividad", game.Run("key a", "wait 3"));
        var closed = game.Run("click " + close);
        Assert.Contains("off: " + screen, closed);
        Assert.Contains("on: CerrarApp", closed);
        Assert.Equal(1, AudioListener.volume);
        Assert.Equal(1, Game.Script<CanalAudioActividades>("CanalAudioActividades").audioSonando.volume);
    }

    [Theory]
    [InlineData("ESPlang")]
    [InlineData("ENGlang")]
    public void CreditLinksOpenTheirAddresses(string lang)
    {
        var game = new Game();
        // Both languages share one OpenURL, and each credit screen has its own four buttons
        // calling it.
        var links = game.Run("click " + lang, "click Creditos", "click Zentavel", "click Apache", "click MIT", "click Unity");
        Assert.Contains("url: http://www.zentavel.cl/", links);
        Assert.Contains("url: http://www.apache.org/licenses/LICENSE-2.0", links);
        Assert.Contains("url: https://opensource.org/licenses/mit-license.php", links);
        Assert.Contains("url: https://unity3d.com/legal/terms-of-service", links);
    }

    [Fact]
    public void LinkPluginOpensEveryAddressThatLinkImportsInANewWindow()
    {
        // Walks up from the test binary's folder until one contains src/Assembly-CSharp.
        var folder = new DirectoryInfo(System.AppContext.BaseDirectory);
        while (!Directory.Exists(Path.Combine(folder.FullName, "src", "Assembly-CSharp")))
        {
            folder = folder.Parent;
        }
        var scripts = Path.Combine(folder.FullName, "src", "Assembly-CSharp");
        var plugin = File.ReadAllText(Path.Combine(scripts, "Link.jslib"));
        Assert.Contains("mergeInto(LibraryManager.library", plugin);
        // Each extern void NAME(string ARG) in Link.cs needs a NAME entry in the plugin that opens
        // window.open in a new window. The \1 requires the value passed to UTF8ToString to be that
        // function's own parameter.
        foreach (Match imported in Regex.Matches(File.ReadAllText(Path.Combine(scripts, "Link.cs")), @"extern void (\w+)\(string (\w+)\)"))
        {
            var name = imported.Groups[1].Value;
            Assert.Matches(name + @": function \((\w+)\) {\s*window.open\(UTF8ToString\(\1\), ""_blank""\);", plugin);
        }
    }

    [Fact]
    public void CerrarAppQuits()
    {
        var game = new Game();
        Assert.Contains("quit", game.Run("click CerrarApp"));
        Assert.True(Player.quit);
    }

    [Fact]
    public void TestAudioSourcePlaysItsClipThenNumero1()
    {
        var game = new Game(Scenes.Intro);
        var hub = game.Run("key tab", "wait 3");
        // The clip starts within the first 0.1 s, and numero1 starts at 2.0x s, just after the
        // clip's 2 s ClipLength.
        Assert.Matches(@"\[0\.0\d\] play: testAudioSource \(testAudioSource.clip\)", hub);
        Assert.Matches(@"\[2\.0\d\] play: testAudioSource \(testAudioSource.numero1\)", hub);
    }

    [Fact]
    public void KeyboardLayoutReadsFromJson()
    {
        // The JSON keeps the backquote as a letter, as Scenes' key names do.
        var layout = keyboard.CreateFromJSON("{\"name\":\"latam\",\"numbers\":[\"1\",\"2\"],\"letters\":[\"q\",\"`\"]}");
        Assert.Equal("latam", layout.name);
        Assert.Equal(new[] { "1", "2" }, layout.numbers);
        Assert.Equal(new[] { "q", "`" }, layout.letters);
    }

    [Fact]
    public void PressHandlerInvokesOnPressOnPointerDown()
    {
        var pressed = 0;
        // The test registers a one-object scene, so only PressHandler's own listener is counted.
        Player.Register("Press", () => new GameObject("Pulsador").AddComponent<PressHandler>().OnPress.AddListener(() => pressed++));
        new Game("Press");
        // Player.Click on the object must invoke OnPress exactly once.
        Player.Click(Player.Find("Pulsador"));
        Assert.Equal(1, pressed);
    }
}
