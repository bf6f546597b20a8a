/*
 * Pins the answer rules the activities share by setting an activity's fields by hand and checking
 * which instruction sounds follow. Components of different types are reached by name through
 * Player.Find, with reflection on their first MonoBehaviour, so one theory covers several
 * activities. Each test drives the game with Run and reads instruction indices, or their order,
 * from the returned text. LastInstructionTests checks what the last-instruction button replays in
 * each activity and language.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The rules that the activities rest on.
public class RuleTests
{
    // G (index 14, middle row): H is further right, F further left, Q a row higher, Z a row lower.
    [Theory]
    [InlineData("ComosuenaLT", 5, 6, 2, 3)]
    [InlineData("ComoEmpieza", 5, 6, 7, 8)]
    [InlineData("LetrasEscondidasLT", 5, 6, 2, 3)]
    [InlineData("ObjetosEscondidosLT", 5, 6, 2, 3)]
    public void WrongLettersHintTheSideAndTheRow(string activity, int left, int right, int higher, int lower)
    {
        var game = LetterTests.Start(activity, "ESP", 12);
        var script = Player.Find(activity + ".ESP").GetComponents<MonoBehaviour>()[0];
        // Each pair is a key and the hint index expected after instruction 4. For ComosuenaLT, h
        // (right of G) gives 5, and z (a row below) gives 2.
        foreach (var (key, hint) in new[] { ("h", left), ("f", right), ("z", higher), ("q", lower) })
        {
            // The target is reset to G, row 2, with intentos 3, before every press. Each key is
            // therefore judged from the same state, not after the earlier misses.
            foreach (var (field, value) in new (string, object)[] { ("keyCorrecta", 14), ("filacorrecta", 2), ("intentos", 3), ("keyString", "G") })
            {
                script.GetType().GetField(field).SetValue(script, value);
            }
            var said = game.Run("key " + key, "wait 6");
            var instructions = Regex.Matches(said, @"play: " + activity + @"\.ESP\.audioInstrucciones\[(\d+)\]").Select(m => int.Parse(m.Groups[1].Value));
            // Exactly two instruction sounds may play: 4, then the hint.
            Assert.Equal(new[] { 4, hint }, instructions);
        }
    }

    [Theory]
    [InlineData("ComosuenaLT", "audioInstrucciones[8]")]
    [InlineData("ComoEmpieza", "audioInstrucciones[11]")]
    [InlineData("LetrasEscondidasLT", "audioInstrucciones[8]")]
    [InlineData("ObjetosEscondidosLT", "HT.articulo")]
    public void ThreeMissesBringANewLetter(string activity, string newLetter)
    {
        var game = LetterTests.Start(activity, "ESP", 12);
        var script = Player.Find(activity + ".ESP").GetComponents<MonoBehaviour>()[0];
        // The key after the right one, wrapping at 27, so it is always wrong; the third such press
        // must open a new round.
        var wrong = LetterTests.Key(((int)script.GetType().GetField("keyCorrecta").GetValue(script) + 1) % 27);
        game.Run(wrong, "wait 6", wrong, "wait 6");
        Assert.Contains("play: " + activity + ".ESP." + newLetter, game.Run(wrong, "wait 4"));
    }

    // M is the 27th key of the scene's table, Z the 27th letter of the Perkins activity.
    [Theory]
    [InlineData("ComosuenaLT", 6)]
    [InlineData("ObjetosEscondidosLT", 6)]
    [InlineData("LetrasEscondidasPK", 3)]
    public void TheLastLetterCanBeHidden(string activity, float seconds)
    {
        // Starts games with seeds 1, 2 and on until one hides index 26, at most 200 games; the
        // assertion fails if none does.
        var seed = 0;
        int hidden;
        do
        {
            LetterTests.Start(activity, "ESP", seconds, ++seed);
            var script = Player.Find(activity + ".ESP").GetComponents<MonoBehaviour>()[0];
            hidden = (int)script.GetType().GetField("keyCorrecta").GetValue(script);
        }
        while (hidden != 26 && seed < 200);
        Assert.Equal(26, hidden);
    }

    [Theory]
    [InlineData(5, "7", 5)]
    [InlineData(5, "2", 6)]
    [InlineData(5, "0", 5)]
    [InlineData(0, "9", 6)]
    public void WrongNumbersHintTheSideWithZeroAtTheRight(int hidden, string key, int hint)
    {
        var game = LetterTests.Start("NumerosEscondidos", "ESP", 4);
        // keyCorrecta is overwritten after opening, so the key is judged against this digit. The
        // data sets the rule: a key right of the digit gives 5, a key left of it gives 6, and 0
        // counts as right of 9. So hidden 5 with key 0 gives 5, and hidden 0 with key 9 gives 6.
        Game.Script<_actividadNumerosEscondidos>("NumerosEscondidos.ESP").keyCorrecta = hidden;
        var said = game.Run("key " + key, "wait 5");
        var instructions = Regex.Matches(said, @"play: NumerosEscondidos\.ESP\.audiosInstrucciones\[(\d+)\]").Select(m => int.Parse(m.Groups[1].Value));
        Assert.Equal(new[] { 4, hint }, instructions);
    }

    [Fact]
    public void FormemosLetrasReadsEveryLetterAndDotsThatMakeNone()
    {
        var game = LetterTests.Start("FormemosLetrasPK", "ESP");
        // Every pattern must be read as its own index, and dots 2 and 6, which make no letter, as
        // 27. Reading dot 1 afterward shows reading still works after a pattern that makes none.
        for (var letter = 0; letter < PerkinsTests.Letters.Length; letter++)
        {
            Assert.Contains("play: FormemosLetrasPK.ESP.audiosLetras[" + letter + "]", game.Run(PerkinsTests.Dots(PerkinsTests.Letters[letter]), "key return"));
        }
        Assert.Contains("play: FormemosLetrasPK.ESP.audiosLetras[27]", game.Run(PerkinsTests.Dots("26"), "key return"));
        Assert.Contains("play: FormemosLetrasPK.ESP.audiosLetras[0]", game.Run(PerkinsTests.Dots("1"), "key return"));
    }

    [Fact]
    public void FormemosNumerosReadsEveryNumberAndDotsThatMakeNone()
    {
        var game = LetterTests.Start("TePresentoNumerosPK", "ESP");
        // Maps sound index to digit: 1 to 9 sound at 0 to 8 and 0 at 9, while Numbers is indexed
        // by digit.
        var order = new[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 0 };
        for (var i = 0; i < order.Length; i++)
        {
            Assert.Contains("play: TePresentoNumerosPK.ESP.audiosLetras[" + i + "]", game.Run(PerkinsTests.Dots(PerkinsTests.Numbers[order[i]]), "key return"));
        }
        Assert.Contains("play: TePresentoNumerosPK.ESP.audiosLetras[10]", game.Run(PerkinsTests.Dots("1356"), "key return"));
    }

    /// <summary>
    /// Collects, in order, the button digits switched on after the first Instrucciones[4], so
    /// boton1 then boton4 gives "14" to compare with a pattern. The regex takes one digit per
    /// button, and text without Instrucciones[4] makes Substring throw.
    /// </summary>
    static string DotsShown(string said, string machine)
    {
        said = said.Substring(said.IndexOf("Instrucciones[4]"));
        return string.Concat(Regex.Matches(said, @"sprite: " + machine + @"\.boton(\d) = " + machine + @"\.spritesON").Select(m => m.Groups[1].Value));
    }

    [Theory]
    [InlineData("LetrasEscondidasPK", "maquinaPKletrasEscondidasESP")]
    [InlineData("NumerosEscondidosPK", "maquinaPkNumerosEscondidosESP")]
    public void HiddenPerkinsAnswersShowTheirDotsAfterAWrongAnswer(string activity, string machine)
    {
        var game = LetterTests.Start(activity, "ESP");
        var script = Player.Find(activity + ".ESP").GetComponents<MonoBehaviour>()[0];
        var dots = activity == "LetrasEscondidasPK" ? PerkinsTests.Letters : PerkinsTests.Numbers;
        // Each index in turn is hidden by hand and answered with the next pattern, wrapping to 0.
        // After the miss, the machine must light the hidden pattern's dots in pattern order.
        for (var hidden = 0; hidden < dots.Length; hidden++)
        {
            script.GetType().GetField("keyCorrecta").SetValue(script, hidden);
            var said = game.Run(PerkinsTests.Dots(dots[(hidden + 1) % dots.Length]), "key return", "wait 14");
            Assert.Equal(dots[hidden], DotsShown(said, "WorldSelection." + machine));
        }
    }

    // Dot 2 alone makes no letter and no number; before, it was judged as the letter or number of index 1.
    [Theory]
    [InlineData("LetrasEscondidasPK")]
    [InlineData("NumerosEscondidosPK")]
    public void HiddenPerkinsAnswersTakeDotsThatMakeNoneAsWrong(string activity)
    {
        var game = LetterTests.Start(activity, "ESP");
        var script = Player.Find(activity + ".ESP").GetComponents<MonoBehaviour>()[0];
        var keyCorrecta = script.GetType().GetField("keyCorrecta");
        keyCorrecta.SetValue(script, 1);
        Assert.Contains("Instrucciones[4]", game.Run(PerkinsTests.Dots("2"), "key return", "wait 16"));
        var dots = activity == "LetrasEscondidasPK" ? PerkinsTests.Letters : PerkinsTests.Numbers;
        // keyCorrecta is read again after the miss, and typing its pattern must bring praise 0 to
        // 2 and no instruction 4.
        var right = game.Run(PerkinsTests.Dots(dots[(int)keyCorrecta.GetValue(script)]), "key return", "wait 3");
        Assert.Matches(@"play: " + activity + @"\.ESP\.Instrucciones\[[0-2]\]", right);
        Assert.DoesNotContain("Instrucciones[4]", right);
    }

    [Fact]
    public void EnyeIsALetterInSpanishOnly()
    {
        var spanish = LetterTests.Start("TePresentoSonidos", "ESP");
        Assert.Contains("text: CaracterActividad = \"Ñ\"", spanish.Run("key `", "wait 6"));
        Assert.Contains("play: TePresentoSonidos.ESP.HT.sonidosLetraNn", spanish.Shown);
        var english = LetterTests.Start("TePresentoSonidos", "ENG");
        // In English, key ` is answered like any non-letter: instruction 0 plays and no Ñ content
        // appears.
        var said = english.Run("key `");
        Assert.Contains("play: TePresentoSonidos.ENG.Instrucciones[0]", said);
        Assert.DoesNotContain("Nn", said);
        var hidden = LetterTests.Start("ComosuenaLT", "ESP", 6);
        var script = Game.Script<_ActividadPreguntasLetras>("ComosuenaLT.ESP");
        // The hidden answer is set by hand, index 19 together with the key name BackQuote. Key `
        // must then reveal Ñ and its sound.
        script.keyCorrecta = 19;
        script.keyString = "BackQuote";
        Assert.Contains("text: CaracterActividad = \"Ñ\"", hidden.Run("key `", "wait 8"));
        Assert.Contains("play: ComosuenaLT.ESP.HT.sonidosLetraNn", hidden.Shown);
    }
}

public class LastInstructionTests
{
    // What the last-instruction button replays while each activity waits for an answer.
    [Theory]
    [InlineData("TePresentoSonidos", 3, "TePresentoSonidos.IntroActividad{0}")]
    [InlineData("ComosuenaLT", 6, "ComosuenaLT.{0}.HT.sonidosLetra")]
    [InlineData("ComoEmpieza", 3, "ComoEmpieza.{0}.HT.audioP")]
    [InlineData("TePresentoNombres", 3, "TePresentoNombres.IntroActividad{0}")]
    [InlineData("LetrasEscondidasLT", 12, "LetrasEscondidasLT.{0}.audioInstrucciones[8]")]
    [InlineData("ObjetosEscondidosLT", 11, "ObjetosEscondidosLT.{0}.HT.articulo")]
    [InlineData("TePresentoNumeros", 3, "TePresentoNumeros.IntroActividad{0}")]
    [InlineData("NumerosEscondidos", 3, "NumerosEscondidos.{0}.audiosNombreNumeros")]
    [InlineData("ExploracionMaquina", 3, "ExploracionMaquina.IntroActividad{0}")]
    [InlineData("PuntosEscondidosPK", 3, "PuntosEscondidosPK.{0}.audiosPuntos")]
    [InlineData("FormemosLetrasPK", 3, "FormemosLetrasPK.IntroActividad{0}")]
    [InlineData("LetrasEscondidasPK", 3, "LetrasEscondidasPK.{0}.audiosLetras")]
    [InlineData("TePresentoNumerosPK", 3, "TePresentoNumerosPK.IntroActividad{0}")]
    [InlineData("NumerosEscondidosPK", 3, "NumerosEscondidosPK.{0}.NumerosNombres")]
    public void LastInstructionReplaysWhatTheActivityAsked(string activity, float wait, string replayed)
    {
        // Each activity is opened afresh in both languages, with the wait used in the other tests.
        // {0} takes the language, as in ComosuenaLT.ENG.HT.sonidosLetra, and one click must replay
        // that entry.
        foreach (var lang in new[] { "ESP", "ENG" })
        {
            var game = LetterTests.Start(activity, lang, wait);
            Assert.Contains("play: " + string.Format(replayed, lang), game.Run("click UltimaInstruccion"));
        }
    }
}
