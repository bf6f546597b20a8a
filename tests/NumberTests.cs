/*
 * Checks the number activities with the same Start, Run and text searches as the letter tests.
 * TePresentoNumeros must show and sound the digit pressed. NumerosEscondidos must sound its hidden
 * digit, praise a right key and then reveal that digit's content. The hidden digit comes from
 * keyCorrecta and is itself the key to press.
 */
using System.Text.RegularExpressions;
using Xunit;

// The Números world.
public class NumberTests
{
    [Theory]
    [InlineData("ESP", "Bostezo", "Gatos")]
    [InlineData("ENG", "Yawn", "Cats")]
    public void TePresentoNumerosShowsTheDigitItsWordAndImage(string lang, string word, string word2)
    {
        var game = LetterTests.Start("TePresentoNumeros", lang);
        var shown = game.Run("key 1", "wait 7");
        var activity = "TePresentoNumeros." + lang + ".";
        Assert.Contains("text: CaracterActividad = \"1\"", shown);
        Assert.Contains("play: " + activity + "nameN1", shown);
        Assert.Contains("play: " + activity + "NumerosSFX[1]", shown);
        Assert.Contains("text: PalabraActividad = \"" + word + "\"", shown);
        Assert.Contains("sprite: ImagenActividad = " + activity + "img_numero1", shown);
        Assert.Contains("play: " + activity + "palabras[1]", shown);
        game.Run("key 2", "wait 7");
        // The word for 2 is read from the TMP_Text component itself, not from the returned text.
        Assert.Equal(word2, Game.Script<TMPro.TMP_Text>("PalabraActividad").text);
        Assert.Contains("play: " + activity + "audioInstrucciones[0]", game.Run("key a"));
    }

    [Theory]
    [InlineData("ESP")]
    [InlineData("ENG")]
    public void NumerosEscondidosFindsTheHiddenNumber(string lang)
    {
        var game = LetterTests.Start("NumerosEscondidos", lang);
        var hidden = Game.Script<_actividadNumerosEscondidos>("NumerosEscondidos." + lang).keyCorrecta;
        var activity = "NumerosEscondidos." + lang + ".";
        Assert.Contains("play: " + activity + "audiosNombreNumeros[" + hidden + "]", game.Shown);
        // A space is not judged as an answer, so instruction 4 must not follow it.
        Assert.DoesNotContain("audiosInstrucciones[4]", game.Run("key space"));
        var script = Game.Script<_actividadNumerosEscondidos>("NumerosEscondidos." + lang);
        Game.PraiseLengths(script.audiosInstrucciones, 0);
        var right = game.Run("key " + hidden, "wait 8");
        // Regex.Escape is needed because activity contains dots. The digit's name must start 0.5
        // after praise 0 to 2 ends, within 0.05.
        Assert.Equal(Game.PraiseEnd(right, @"play: " + Regex.Escape(activity) + @"audiosInstrucciones\[([0-2])\]", 0) + 0.5f,
            Game.At(right, Regex.Escape("play: " + activity + "audiosNombreNumeros[" + hidden + "]")), 0.05);
        Assert.Contains("text: CaracterActividad = \"" + hidden + "\"", right);
        Assert.Contains("sprite: ImagenActividad = " + activity + "sprites[" + hidden + "]", right);
        Assert.Contains("text: PalabraActividad = \"" + activity + "palabras[" + hidden + "]\"", right);
        Assert.Contains("play: " + activity + "audiosSFX[" + hidden + "]", right);
        Assert.Contains("play: " + activity + "audiosPalabras[" + hidden + "]", right);
        // Key a after the reveal brings instruction 7.
        Assert.Contains("play: " + activity + "audiosInstrucciones[7]", game.Run("wait 8", "key a"));
    }
}
