/*
 * Checks the machine activities, where a letter or number is typed as a set of dots. Letters and
 * Numbers hold each pattern as a string of dot digits, and Dots turns one into a key command, so
 * tests can type any pattern by index. Each theory opens an activity with LetterTests.Start, types
 * patterns (usually followed by key return) and searches the returned text for sprite and play
 * entries. Hidden answers come from keyCorrecta, and right answers are timed against PraiseEnd.
 * RuleTests reuses both tables and Dots.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The Perkins machine.
public class PerkinsTests
{
    // The dots of A-N, Ñ, O-Z, and of 1-9, 0; dot keys F D S J K L are dots 1-6.
    public static readonly string[] Letters =
    {
        "1", "12", "14", "145", "15", "124", "1245", "125", "24", "245", "13", "123", "134", "1345", "12456",
        "135", "1234", "12345", "1235", "234", "2345", "136", "1236", "2456", "1346", "13456", "1356"
    };
    /// <summary>
    /// Indexed by digit: Numbers[0] is the pattern for 0 and Numbers[d] the pattern for d, so a
    /// hidden digit indexes it directly.
    /// </summary>
    public static readonly string[] Numbers = { "245", "1", "12", "14", "145", "15", "124", "1245", "125", "24" };

    /// <summary>
    /// Each character must be '1' to '6' and picks the key at that position in "fdsjkl", so "145"
    /// gives "key f j k". Any other character falls outside the string and throws.
    /// </summary>
    public static string Dots(string dots)
    {
        return "key " + string.Join(" ", dots.Select(d => "fdsjkl"[d - '1']));
    }

    [Theory]
    [InlineData("ESP")]
    [InlineData("ENG")]
    public void ExploracionMaquinaLightsTheDotOfEachKey(string lang)
    {
        var game = LetterTests.Start("ExploracionMaquina", lang);
        var activity = "ExploracionMaquina." + lang + ".";
        // Key f is dot 1, so button 1 takes the first lit sprite and the first dot sound.
        var dot = game.Run("key f");
        Assert.Contains("sprite: " + activity + "boton1 = " + activity + "spritesON[0]", dot);
        Assert.Contains("play: " + activity + "audioSourceMain (" + activity + "audiosPuntos[0])", dot);
        // Space lights the seventh sprite on the space button, while button 1 goes back to off.
        var space = game.Run("wait 1", "key space");
        Assert.Contains("sprite: " + activity + "boton1 = " + activity + "spriteOff[0]", space);
        Assert.Contains("sprite: " + activity + "botonEspacio = " + activity + "spritesON[6]", space);
        Assert.Contains("play: " + activity + "audioSourceMain (" + activity + "audiosPuntos[6])", space);
        // Key a is not a machine key; it brings instruction 0 and turns the space button off.
        var sleeping = game.Run("wait 1", "key a");
        Assert.Contains("play: " + activity + "instrucciones[0]", sleeping);
        Assert.Contains("sprite: " + activity + "botonEspacio = " + activity + "spriteOff[6]", sleeping);
    }

    [Theory]
    [InlineData("ESP")]
    [InlineData("ENG")]
    public void PuntosEscondidosFindsTheHiddenDot(string lang)
    {
        var game = LetterTests.Start("PuntosEscondidosPK", lang, seed: 2);
        var script = Game.Script<_PuntosEscondidosBR>("PuntosEscondidosPK." + lang);
        var activity = "PuntosEscondidosPK." + lang + ".";
        var hidden = script.keyCorrecta;
        Assert.Contains("play: " + activity + "audiosPuntos[" + hidden + "]", game.Shown);
        game.Run("click UltimaInstruccion", "wait 3", "key space", "key ,", "wait 3");
        Game.PraiseLengths(script.audiosInstrucciones, 0);
        // The hidden index, 0 to 5, picks its dot key from "fdsjkl"; for example, 3 gives j.
        var right = game.Run("key " + "fdsjkl"[hidden], "wait 3");
        Assert.Contains("sprite: " + activity + "UIPuntos[" + hidden + "] = " + activity + "puntos[" + hidden + "]", right);
        // The dot sound is sought only after the first audiosInstrucciones entry, so it must
        // follow the praise.
        Assert.Contains("play: " + activity + "audiosPuntos[" + script.keyCorrecta + "]", right.Substring(right.IndexOf("audiosInstrucciones")));
        Assert.Equal(Game.PraiseEnd(right, @"play: PuntosEscondidosPK\." + lang + @"\.audiosInstrucciones\[([0-2])\]", 0) + 0.5f,
            Game.At(right, Regex.Escape("play: " + activity + "audiosPuntos[")), 0.05);
        // The dot key next to the right one, wrapping 5 to 0. A first miss brings instruction 4, a
        // second brings 5, and key q, which is not a dot key, brings 6.
        var wrong = "key " + "fdsjkl"[(script.keyCorrecta + 1) % 6];
        Assert.Contains("play: " + activity + "audiosInstrucciones[4]", game.Run(wrong));
        Assert.Contains("play: " + activity + "audiosInstrucciones[5]", game.Run("wait 3", wrong));
        Assert.Contains("play: " + activity + "audiosInstrucciones[6]", game.Run("wait 4", "key q"));
    }

    [Theory]
    [InlineData("ESP")]
    [InlineData("ENG")]
    public void FormemosLetrasNamesTheLetterOfTheDots(string lang)
    {
        var game = LetterTests.Start("FormemosLetrasPK", lang);
        var activity = "FormemosLetrasPK." + lang + ".";
        // Dots 1 and 2 are index 1 in Letters. The second dot key lights boton2 of the machine
        // under WorldSelection.
        var letter = game.Run(Dots("12"), "key return");
        Assert.Contains("sprite: WorldSelection.maquinaPkFormemosLetras" + lang + ".boton2 = WorldSelection.maquinaPkFormemosLetras" + lang + ".spritesON[1]", letter);
        Assert.Contains("play: " + activity + "audiosLetras[1]", letter);
        Assert.Contains("text: CajaSugerencias = \"" + activity + "sugerenciasFrases[1]\"", letter);
        // 3456 is not in Letters, so the sound after the 27 letters, index 27, plays and the
        // suggestion box is emptied.
        var none = game.Run(Dots("3456"), "key return");
        Assert.Contains("play: " + activity + "audiosLetras[27]", none);
        Assert.Contains("text: CajaSugerencias = \"\"", none);
    }

    [Theory]
    [InlineData("ESP")]
    [InlineData("ENG")]
    public void LetrasEscondidasMakesTheHiddenLetter(string lang)
    {
        var game = LetterTests.Start("LetrasEscondidasPK", lang);
        var script = Game.Script<LetrasEscondidasPK>("LetrasEscondidasPK." + lang);
        var activity = "LetrasEscondidasPK." + lang + ".";
        // Types the pattern at index 14 and waits 14 before the hidden letter is read and checked.
        game.Run(Dots("12456"), "key return", "wait 14");
        var hidden = script.keyCorrecta;
        var named = game.Shown;
        Assert.Contains("play: " + activity + "audiosLetras[" + hidden + "]", named);
        Assert.Contains("text: CajaSugerencias = \"" + activity + "sugerenciasFrases[" + hidden + "]\"", named);
        Game.PraiseLengths(script.Instrucciones, 0);
        var right = game.Run(Dots(Letters[hidden]), "key return", "wait 6");
        Assert.DoesNotContain("Instrucciones[4]", right);
        var letter = Game.At(right, Regex.Escape("play: " + activity + "audiosLetras[" + hidden + "]"));
        // The letter's sound must start 1 after praise 0 to 2 ends, and the next hidden letter's
        // sound 2.5 after that.
        Assert.Equal(Game.PraiseEnd(right, @"play: LetrasEscondidasPK\." + lang + @"\.Instrucciones\[([0-2])\]", 0) + 1, letter, 0.05);
        Assert.Equal(letter + 2.5f, Game.At(right.Substring(right.IndexOf("audiosLetras[") + 1), Regex.Escape("play: " + activity + "audiosLetras[" + script.keyCorrecta + "]")), 0.05);
        hidden = script.keyCorrecta;
        // The pattern at the next index, wrapping at 26. The miss must bring instruction 4, the
        // hidden letter's sound and the name of its first dot; for example, hidden 1, "12", gives
        // NumerosNombres[0].
        var wrong = game.Run(Dots(Letters[(hidden + 1) % 26]), "key return", "wait 12");
        Assert.Contains("play: " + activity + "Instrucciones[4]", wrong);
        Assert.Contains("play: " + activity + "audiosLetras[" + hidden + "]", wrong);
        Assert.Contains("play: " + activity + "NumerosNombres[" + (Letters[hidden][0] - '1') + "]", wrong);
    }

    [Theory]
    [InlineData("ESP")]
    [InlineData("ENG")]
    public void FormemosNumerosNamesTheNumberOfTheDots(string lang)
    {
        var game = LetterTests.Start("TePresentoNumerosPK", lang);
        var activity = "TePresentoNumerosPK." + lang + ".";
        // Pattern 14 is Numbers[3], and digit 3 sounds at index 2 because 1 to 9 come first.
        // Pattern 36 makes no number and gives index 10.
        Assert.Contains("play: " + activity + "audiosLetras[2]", game.Run(Dots("14"), "key return"));
        Assert.Contains("play: " + activity + "audiosLetras[10]", game.Run("wait 3", Dots("36"), "key return"));
        Assert.DoesNotContain("audiosLetras[2]", game.Run("wait 3", "click UltimaInstruccion", Dots("14"), "key return"));
    }

    [Theory]
    [InlineData("ESP")]
    [InlineData("ENG")]
    public void NumerosEscondidosMakesTheHiddenNumber(string lang)
    {
        var game = LetterTests.Start("NumerosEscondidosPK", lang);
        var script = Game.Script<NumerosEscondidosPK>("NumerosEscondidosPK." + lang);
        var activity = "NumerosEscondidosPK." + lang + ".";
        var hidden = script.keyCorrecta;
        Assert.Contains("play: " + activity + "NumerosNombres[" + hidden + "]", game.Shown);
        Game.PraiseLengths(script.Instrucciones, 0);
        // On a right answer, the number's name must start 0.5 after praise 0 to 2 ends, and no
        // instruction 4 may play.
        var right = game.Run(Dots(Numbers[hidden]), "key return", "wait 6");
        var named = Game.At(right, Regex.Escape("play: " + activity + "NumerosNombres[" + hidden + "]"));
        Assert.Equal(Game.PraiseEnd(right, @"play: NumerosEscondidosPK\." + lang + @"\.Instrucciones\[([0-2])\]", 0) + 0.5f, named, 0.05);
        Assert.Equal(named + 3, Game.At(right.Substring(right.IndexOf("NumerosNombres[")), Regex.Escape("play: " + activity + "NumerosNombres[")), 0.05);
        Assert.DoesNotContain("Instrucciones[4]", right);
        hidden = script.keyCorrecta;
        // The next digit's pattern, wrapping 9 to 0, is a miss. It brings instruction 4, the
        // hidden number's name and its first dot's name; for example, hidden 0, "245", gives
        // puntosNombres[1].
        var wrong = game.Run(Dots(Numbers[(hidden + 1) % 10]), "key return", "wait 12");
        Assert.Contains("play: " + activity + "Instrucciones[4]", wrong);
        Assert.Contains("play: " + activity + "NumerosNombres[" + hidden + "]", wrong);
        Assert.Contains("play: " + activity + "puntosNombres[" + (Numbers[hidden][0] - '1') + "]", wrong);
    }
}
