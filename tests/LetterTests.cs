/*
 * Drives the letter activities end to end through Game. Start builds a seeded game, switches to
 * English when asked and opens an activity. Each theory then sends key, click and wait commands
 * with Run and searches the returned text for play, text and sprite entries. Expected content
 * names are built from the activity, the language and the hidden letter, which is read back from
 * the activity's component with Game.Script so the checks follow whatever the seed chose. Timing
 * checks call PraiseLengths before the answer, then compare At against PraiseEnd. The other test
 * classes reuse Start and Key.
 */
using UnityEngine;
using Xunit;

// The Letras world.
public class LetterTests
{
    /// <summary>
    /// Any lang other than "ENG" skips the language click, so the game stays in Spanish. The
    /// English click gets its own wait of 3 before the activity is clicked. Then seconds is waited,
    /// so the activity's opening has run before the caller's first command.
    /// </summary>
    public static Game Start(string activity, string lang, float seconds = 3, int seed = 1)
    {
        var game = new Game(seed: seed);
        if (lang == "ENG")
        {
            game.Run("click ENGlang", "wait 3");
        }
        game.Run("click " + activity, "wait " + seconds);
        return game;
    }

    /// <summary>
    /// Turns an index into the key command for that entry of Scenes.Letters. Callers keep the index
    /// below 27 with % 27, so hidden 26 gives Key(0) as its wrong key.
    /// </summary>
    public static string Key(int letter)
    {
        return "key " + Scenes.Letters[letter];
    }

    [Theory]
    [InlineData("TePresentoSonidos", "ESP")]
    [InlineData("TePresentoSonidos", "ENG")]
    [InlineData("TePresentoNombres", "ESP")]
    [InlineData("TePresentoNombres", "ENG")]
    public void TePresentoShowsTheLetterThenItsSuggestionImageAndWord(string activity, string lang)
    {
        var game = Start(activity, lang);
        game.Run("key ,");
        // The 6 waited here lets the whole chain for A, from letter sound to word audio, reach the
        // returned text.
        var shown = game.Run("key a", "wait 6");
        // randomPicker is read after the key, so the expected names use the variant index the
        // activity chose for this A.
        var pick = Game.Script<_actividadTePresentoSonidosLT>(activity + "." + lang).randomPicker;
        var content = activity + "." + lang + ".HT.";
        Assert.Contains("text: CaracterActividad = \"A\"", shown);
        Assert.Contains("play: " + content + "sonidosLetraA[" + pick + "]", shown);
        Assert.Contains("text: CajaSugerencias = \"" + content + "sugerenciasA[" + pick + "]\"", shown);
        Assert.Contains("sprite: ImagenActividad = " + content + "imagenesA[" + pick + "]", shown);
        Assert.Contains("text: PalabraActividad = \"" + content + "palabrasA[" + pick + "]\"", shown);
        Assert.Contains("play: " + content + "sfxA[" + pick + "]", shown);
        Assert.Contains("play: " + content + "audiosPA[" + pick + "]", shown);
        // Key 7 is not a letter, and the activity answers it by replaying its first instruction.
        Assert.Contains("play: " + activity + "." + lang + ".Instrucciones[0]", game.Run("key 7", "wait 3"));
    }

    [Theory]
    [InlineData("ESP")]
    [InlineData("ENG")]
    public void ComoSuenaFindsTheHiddenLetter(string lang)
    {
        var game = Start("ComosuenaLT", lang, 6, 8);
        var activity = Game.Script<_ActividadPreguntasLetras>("ComosuenaLT." + lang);
        var hidden = activity.keyString;
        // keyString "BackQuote" is the key for Ñ. Content names spell that letter "Nn", while
        // CaracterActividad shows "Ñ"; the checks below map it the same way.
        Assert.Contains("play: ComosuenaLT." + lang + ".HT.sonidosLetra" + (hidden == "BackQuote" ? "Nn" : hidden) + "[1]", game.Shown);
        var right = game.Run(Key(activity.keyCorrecta), "wait 16");
        Assert.Contains("play: ComosuenaLT." + lang + ".audioInstrucciones[0]", right);
        Assert.Contains("text: CaracterActividad = \"" + (hidden == "BackQuote" ? "Ñ" : hidden) + "\"", right);
        Assert.Contains("text: PalabraActividad = \"ComosuenaLT." + lang + ".HT.palabras", right);
        Assert.Contains("sprite: ImagenActividad = ComosuenaLT." + lang + ".HT.imagenes", right);
        Assert.Contains("play: ComosuenaLT." + lang + ".HT.audio", right);
        // The letter sound [1] must be followed, later in the same text, by another sonidosLetra
        // play.
        Assert.Matches(@"play: ComosuenaLT\." + lang + @"\.HT\.sonidosLetra\w+\[1\][^\n]*\n(.*\n)*.*play: ComosuenaLT\." + lang + @"\.HT\.sonidosLetra", right);
        Assert.Contains("play: ComosuenaLT." + lang + ".audioInstrucciones[7]", game.Run("wait 3", "key 1"));
        Assert.DoesNotContain("sonidosLetra", game.Run("wait 3", "key space", "key space", "key space", "wait 4"));
        // keyCorrecta is read now, after the right answer, so this is the key next to the letter
        // hidden at this point. % 27 wraps 26 to 0, so it never equals the right key.
        var wrong = Key((activity.keyCorrecta + 1) % 27);
        Assert.Contains("play: ComosuenaLT." + lang + ".audioInstrucciones[9]", game.Run(wrong, "wait 5", wrong, "wait 5", wrong));
    }

    [Theory]
    [InlineData("ESP")]
    [InlineData("ENG")]
    public void ComoEmpiezaFindsTheFirstLetterOfTheWord(string lang)
    {
        var game = Start("ComoEmpieza", lang, seed: 8);
        var activity = Game.Script<ActividadComoEmpieza>("ComoEmpieza." + lang);
        var hidden = activity.keyString;
        Assert.Contains("play: ComoEmpieza." + lang + ".HT.audioP" + (hidden == "BackQuote" ? "Nn" : hidden) + "[1]", game.Shown);
        Assert.DoesNotContain("HT.audioP", game.Run("key space", "key space", "key space", "wait 3"));
        // Called before the right answer, with the same first instruction index, 0, that PraiseEnd
        // gets below.
        Game.PraiseLengths(activity.audioInstrucciones, 0);
        var right = game.Run(Key(activity.keyCorrecta), "wait 12");
        // The praise is whichever of instructions 0 to 2 matched. The letter sound must start 2
        // plus a language pause after the praise ends: 3.5 in Spanish, 3 in English, within 0.05.
        // For example, praise ending at 10 in ESP puts the sound at 15.5.
        Assert.Equal(Game.PraiseEnd(right, @"play: ComoEmpieza\." + lang + @"\.audioInstrucciones\[([0-2])\]", 0) + 2 + (lang == "ESP" ? 3.5f : 3),
            Game.At(right, @"play: ComoEmpieza\.\w+\.HT\.sonidosLetra"), 0.05);
        Assert.Contains("text: CaracterActividad = \"" + (hidden == "BackQuote" ? "Ñ" : hidden) + "\"", right);
        Assert.Contains("text: PalabraActividad = \"ComoEmpieza." + lang + ".HT.palabras", right);
        Assert.Contains("sprite: ImagenActividad = ComoEmpieza." + lang + ".HT.imagenes", right);
        Assert.Contains("play: ComoEmpieza." + lang + ".HT.sonidosLetra" + (hidden == "BackQuote" ? "Nn" : hidden), right);
        Assert.Contains("play: ComoEmpieza." + lang + ".audioInstrucciones[10]", game.Run("wait 8", "key 1"));
        var wrong = Key((activity.keyCorrecta + 1) % 27);
        Assert.Contains("play: ComoEmpieza." + lang + ".audioInstrucciones[12]", game.Run("wait 3", wrong, "wait 5", wrong, "wait 5", wrong));
    }

    [Theory]
    [InlineData("ESP")]
    [InlineData("ENG")]
    public void LetrasEscondidasPraisesTheHiddenLetter(string lang)
    {
        var game = Start("LetrasEscondidasLT", lang, 12);
        var activity = Game.Script<_LetrasEscondidasLT>("LetrasEscondidasLT." + lang);
        var hidden = activity.keyString;
        // Before any key, instruction 8, the letter sound [1], instruction 1 and a word audio must
        // play in that order; (.*\n)* lets any lines sit between them.
        Assert.Matches(@"audioInstrucciones\[8\][^\n]*\n(.*\n)*.*sonidosLetra\w+\[1\][^\n]*\n(.*\n)*.*audioInstrucciones\[1\][^\n]*\n(.*\n)*.*audioP", game.Shown);
        Assert.DoesNotContain("audioInstrucciones[8]", game.Run("key space", "key space", "key space", "wait 1"));
        Game.PraiseLengths(activity.audioInstrucciones, 9);
        var right = game.Run(Key(activity.keyCorrecta), "wait 8");
        // Praise here is instruction 9, 10 or 11, and the sound effect must start 0.5 after it
        // ends.
        Assert.Equal(Game.PraiseEnd(right, @"play: LetrasEscondidasLT\." + lang + @"\.audioInstrucciones\[(9|10|11)\]", 9) + 0.5f,
            Game.At(right, @"play: LetrasEscondidasLT\.\w+\.HT\.sfx"), 0.05);
        Assert.Contains("text: CaracterActividad = \"" + (hidden == "BackQuote" ? "Ñ" : hidden) + "\"", right);
        Assert.Contains("play: LetrasEscondidasLT." + lang + ".HT.sfx", right);
        Assert.Contains("text: PalabraActividad = \"LetrasEscondidasLT." + lang + ".HT.palabras", right);
        Assert.Contains("sprite: ImagenActividad = LetrasEscondidasLT." + lang + ".HT.imagenes", right);
    }

    [Theory]
    [InlineData("ESP")]
    [InlineData("ENG")]
    public void ObjetosEscondidosFindsTheHiddenObject(string lang)
    {
        var game = Start("ObjetosEscondidosLT", lang, 11);
        var activity = Game.Script<_ActividadObjetosEscondidos>("ObjetosEscondidosLT." + lang);
        // Ñ is mapped to "Nn" once here, so the checks below use content names directly and map
        // back to "Ñ" only for CaracterActividad.
        var hidden = activity.keyString == "BackQuote" ? "Nn" : activity.keyString;
        Assert.Matches(@"HT\.articulo" + hidden + @"\[1\][^\n]*\n(.*\n)*.*HT\.audioP" + hidden + @"\[1\][^\n]*\n(.*\n)*.*HT\.Escondido" + hidden, game.Shown);
        Assert.DoesNotContain("HT.articulo", game.Run("key space", "key space", "key space", "wait 1"));
        var right = game.Run(Key(activity.keyCorrecta));
        // In Spanish only, right after the key and before any wait, the clip in audioSonando is
        // still playing, and its name appears in the returned text followed by a space.
        if (lang == "ESP")
        {
            var playing = Game.Script<CanalAudioActividades>("CanalAudioActividades").audioSonando;
            Assert.True(playing.isPlaying);
            Assert.Contains("play: " + playing.name + " ", right);
        }
        right += game.Run("wait 20");
        Assert.Contains("play: ObjetosEscondidosLT." + lang + ".HT.Encontrado" + hidden + "[1]", right);
        Assert.Contains("text: CaracterActividad = \"" + (hidden == "Nn" ? "Ñ" : hidden) + "\"", right);
        Assert.Contains("text: PalabraActividad = \"ObjetosEscondidosLT." + lang + ".HT.palabras" + hidden, right);
        Assert.Contains("sprite: ImagenActividad = ObjetosEscondidosLT." + lang + ".HT.imagenes" + hidden, right);
        Assert.Contains("play: ObjetosEscondidosLT." + lang + ".HT.sfx" + hidden, right);
    }
}
