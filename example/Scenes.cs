// The Unity player's part (not game logic): builds the game's two scenes in code, as the scene files would hold
// them, and registers them with the stand-in's SceneManager. Every result comes from the scripts in src/.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Builds each scene in two passes: first it creates objects and scripts and records them in three
/// tables that Begin resets (shared objects by field name, one component per type, activity
/// scripts); then Wire fills every still empty public field of the game's scripts from those
/// tables, and Fill gives whatever is left new engine objects.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// The scene names under which Register hands BuildIntro and BuildHub to Player.
    /// </summary>
    public const string Intro = "Intro";
    public const string Hub = "MundosHub";
    /// <summary>
    /// Length in seconds of every AudioClip made here: by Source, by Make, and for the test clip in
    /// BuildHub.
    /// </summary>
    public const float ClipLength = 2f;

    // Keyboard rows by index: 0-9 Q..P, 10-19 A..L and Ñ (BackQuote), 20-26 Z..M.
    public static readonly KeyCode[] Letters =
    {
        KeyCode.Q, KeyCode.W, KeyCode.E, KeyCode.R, KeyCode.T, KeyCode.Y, KeyCode.U, KeyCode.I, KeyCode.O, KeyCode.P,
        KeyCode.A, KeyCode.S, KeyCode.D, KeyCode.F, KeyCode.G, KeyCode.H, KeyCode.J, KeyCode.K, KeyCode.L, KeyCode.BackQuote,
        KeyCode.Z, KeyCode.X, KeyCode.C, KeyCode.V, KeyCode.B, KeyCode.N, KeyCode.M
    };
    /// <summary>
    /// Index i holds KeyCode.Alpha0 plus i, which is the top-row key for digit i in Unity's
    /// consecutive Alpha0 to Alpha9 codes.
    /// </summary>
    public static readonly KeyCode[] Digits = Enumerable.Range(0, 10).Select(i => KeyCode.Alpha0 + i).ToArray();
    /// <summary>
    /// Only the first six are used as dot keys (Take(6)); Space, the seventh, is added only for
    /// ExploracionMaquina (Skip(6)).
    /// </summary>
    public static readonly KeyCode[] PerkinsKeys = { KeyCode.F, KeyCode.D, KeyCode.S, KeyCode.J, KeyCode.K, KeyCode.L, KeyCode.Space };
    /// <summary>
    /// The dot keys of activities whose tag ends in BR and of ExploracionCajetin; Comma is not in
    /// Letters, so it is never among the sleeping keys.
    /// </summary>
    public static readonly KeyCode[] CellKeys = { KeyCode.U, KeyCode.J, KeyCode.M, KeyCode.I, KeyCode.K, KeyCode.Comma };

    // The activities in the order of WorldSelection.actividadID / 2; the Braille world's 10-13 have no script.
    static readonly (string tag, Type script)[] Activities =
    {
        ("TePresentoSonidos", typeof(_actividadTePresentoSonidosLT)), ("ComosuenaLT", typeof(_ActividadPreguntasLetras)),
        ("ComoEmpieza", typeof(ActividadComoEmpieza)), ("TePresentoNombres", typeof(_actividadTePresentoSonidosLT)),
        ("LetrasEscondidasLT", typeof(_LetrasEscondidasLT)), ("ObjetosEscondidosLT", typeof(_ActividadObjetosEscondidos)),
        ("TePresentoNumeros", typeof(keyboardMappingTest)), ("NumerosEscondidos", typeof(_actividadNumerosEscondidos)),
        ("ExploracionCajetin", typeof(_actividadExploracionCajetin)), ("PuntosEscondidosBR", typeof(_PuntosEscondidosBR)),
        ("Braille10", typeof(ElementosActividad)), ("Braille11", typeof(ElementosActividad)),
        ("Braille12", typeof(ElementosActividad)), ("Braille13", typeof(ElementosActividad)),
        ("ExploracionMaquina", typeof(_actividadExploracionMaquina)), ("PuntosEscondidosPK", typeof(_PuntosEscondidosBR)),
        ("FormemosLetrasPK", typeof(FormemosLetrasPK)), ("LetrasEscondidasPK", typeof(LetrasEscondidasPK)),
        ("TePresentoNumerosPK", typeof(FormemosNumerosPK)), ("NumerosEscondidosPK", typeof(NumerosEscondidosPK))
    };

    /// <summary>
    /// Position 0, 1 or 2 is the world number used in Selectors. MakeMenu builds the menus in this
    /// order, so menus[world] is the right menu; Braille is not listed and gets its menu
    /// separately.
    /// </summary>
    static readonly string[] Worlds = { "Letras", "Numeros", "Perkins" };

    // The activity buttons, named and tagged as ActivitySelector.ChangeActivity's tags, by world.
    static readonly (string tag, int world)[] Selectors =
    {
        ("TePresentoSonidos", 0), ("ComosuenaLT", 0), ("ComoEmpieza", 0), ("TePresentoNombres", 0), ("LetrasEscondidasLT", 0),
        ("ObjetosEscondidosLT", 0), ("TePresentoNumeros", 1), ("NumerosEscondidos", 1), ("ExploracionMaquina", 2),
        ("PuntosEscondidosPK", 2), ("FormemosLetrasPK", 2), ("LetrasEscondidasPK", 2), ("TePresentoNumerosPK", 2), ("NumerosEscondidosPK", 2)
    };

    // The Perkins holders of WorldSelection that carry a machine, by the activity shown in them.
    static readonly Dictionary<string, string> Machines = new Dictionary<string, string>
    {
        ["FormemosLetrasPK"] = "maquinaPkFormemosLetras", ["LetrasEscondidasPK"] = "maquinaPKletrasEscondidas",
        ["TePresentoNumerosPK"] = "maquinaPkTePresentoNumeros", ["NumerosEscondidosPK"] = "maquinaPkNumerosEscondidos"
    };

    // BotonUltimaInstruccion's names for an activity's HashtableLetras or machine.
    static readonly Dictionary<string, string[]> Ultima = new Dictionary<string, string[]>
    {
        ["LetrasEscondidasLT"] = new[] { "HTletrasEscondidas", "htLetrasEscondidas" }, ["ObjetosEscondidosLT"] = new[] { "htObjEscondidos" },
        ["FormemosLetrasPK"] = new[] { "maqFmLetrasPK" }, ["TePresentoNumerosPK"] = new[] { "maqFmNumerosPK" }
    };

    /// <summary>
    /// Field name to object. Wire gives the object to any empty public field with that name whose
    /// type accepts it. A later Share under the same name replaces the earlier one.
    /// </summary>
    static Dictionary<string, object> shared;
    /// <summary>
    /// One component per type, recorded by Single. Wire gives it to any empty field of exactly that
    /// type.
    /// </summary>
    static Dictionary<Type, object> single;
    /// <summary>
    /// Every activity script of the hub, two per Activities entry: ESP at even and ENG at odd
    /// positions. Activity searches this list.
    /// </summary>
    static List<MonoBehaviour> scripts;

    public static void Register()
    {
        Player.Register(Intro, BuildIntro);
        Player.Register(Hub, BuildHub);
    }

    /// <summary>
    /// Each builder calls this first, so a scene's wiring never uses objects recorded while a
    /// previous scene was built.
    /// </summary>
    static void Begin()
    {
        shared = new Dictionary<string, object>();
        single = new Dictionary<Type, object>();
        scripts = new List<MonoBehaviour>();
    }

    /// <summary>
    /// The menu's fields are set by hand first. Wire fills only fields that are still null, so
    /// these are kept and only the rest get new objects.
    /// </summary>
    static void BuildIntro()
    {
        Begin();
        var menu = new GameObject("MainMenu").AddComponent<MainMenu>();
        menu.rabito = new GameObject("Rabito");
        menu.startBTN = MakeButton("Start");
        menu.textoSkip = new GameObject("TextoSkip").AddComponent<TMP_Text>();
        menu.licencia = new GameObject("Licencia");
        // The close button is made with Licencia as its parent, and its click calls the menu's
        // SetInvisible.
        MakeButton("CerrarLicencia", menu.licencia).onClick.AddListener(menu.SetInvisible);
        Wire(menu);
    }

    /// <summary>
    /// Order matters here. Every object a script's field may take must be Shared or made through
    /// Single before the final loop. That loop wires all objects last, so each script sees the
    /// complete scene.
    /// </summary>
    static void BuildHub()
    {
        Begin();
        Single<EventSystem>("EventSystem");
        // With own set to true, Source puts the AudioSource on the object that Single has just
        // made, found by name. The Single call must therefore come first.
        Single<AudioLogic>("AudioLogic").currentAudio = Source("AudioLogic", true);
        Single<AuLogic_IntroActividades>("AuLogic_IntroActividades").audioSonando = Source("AuLogic_IntroActividades", true);
        Single<CanalAudioActividades>("CanalAudioActividades").audioSonando = Source("CanalAudioActividades", true);
        Single<tasManager_ShowWait>("tasManager_ShowWait");
        var idioma = Single<Lang_Selector>("Lang_Selector");
        idioma.ESPlang = MakeButton("ESPlang");
        idioma.ENGlang = MakeButton("ENGlang");
        idioma.Sugerencias = Make<TMP_Text>("Lang_Selector.Sugerencias");

        var ayuda = Single<PantallaAyudascript>("PantallaAyudascript");
        ayuda.BotonPantalla = MakeButton("Ayuda");
        ayuda.Cerrar = MakeButton("CerrarAyuda");
        ayuda.Adelante = MakeButton("Adelante");
        ayuda.Atras = MakeButton("Atras");
        var creditos = Single<PantallasAyuda>("PantallasAyuda");
        creditos.BotonPantalla = MakeButton("Creditos");
        creditos.Cerrar = MakeButton("CerrarCreditos");
        creditos.cerrarENG = MakeButton("CerrarCreditosENG");
        creditos.pantallaCreditos = new GameObject("PantallaCreditos");
        creditos.pantallaCreditosEng = new GameObject("PantallaCreditosENG");
        // Both credit screens start inactive, and each gets its own four link buttons below.
        creditos.pantallaCreditos.SetActive(false);
        creditos.pantallaCreditosEng.SetActive(false);
        var links = new GameObject("OpenURL").AddComponent<OpenURL>();
        foreach (var screen in new[] { creditos.pantallaCreditos, creditos.pantallaCreditosEng })
        {
            MakeButton("Zentavel", screen).onClick.AddListener(links.openZentavel);
            MakeButton("Apache", screen).onClick.AddListener(links.OpenApache);
            MakeButton("MIT", screen).onClick.AddListener(links.OpenMIT);
            MakeButton("Unity", screen).onClick.AddListener(links.OpenUnity);
        }
        MakeButton("CerrarApp").gameObject.AddComponent<CerrarBTN>();
        MakeButton("UltimaInstruccion").gameObject.AddComponent<BotonUltimaInstruccion>();
        var test = new GameObject("testAudioSource").AddComponent<testAudioSource>();
        // The clip gets ClipLength (2 s), so its end and whatever follows it fall at a known game
        // time.
        test.GetComponent<AudioSource>().clip = new AudioClip { name = "testAudioSource.clip", length = ClipLength };

        // One Image is shared under several field names, so any script that uses one of these
        // spellings gets the same object.
        Share(Make<Image>("ImagenActividad"), "ImagenActividad", "imagenActividad", "imagenElemento", "currentImage", "CurrentImage");
        Share(Make<TMP_Text>("CaracterActividad"), "CaracterActividad", "caracterActividad", "caracterPrincipal", "currentCaracterPrincipal");
        Share(Make<TMP_Text>("PalabraActividad"), "PalabraActividad", "palabraActividad", "caracterNombre", "currentText");
        Share(Make<TMP_Text>("TituloActividad"), "TextoActividad", "tituloActividad");
        Share(Make<TMP_Text>("CajaSugerencias"), "Sugerencias", "sugerencias", "sugerenciasCuadro", "cajaSugerencias");
        // Player.Find looks up, by name, the two buttons made above, so they must exist before
        // these calls.
        Share(Player.Find("CerrarApp").GetComponent<Button>(), "BotonCerrar", "botonCerrarApp");
        Share(Player.Find("UltimaInstruccion").GetComponent<Button>(), "UltimaInstruccionBTN", "ultimaInstruccionBTN", "ultimaInstruccion");

        // The three world menus follow the order of Worlds, because Selectors' world numbers index
        // this list. The Braille menu is made and shared but gets no world button and no activity
        // buttons.
        var menus = Worlds.Select(MakeMenu).ToList();
        MakeMenu("Braille");
        var selectors = new List<ActivitySelector>();
        foreach (var (tag, world) in Selectors)
        {
            var button = MakeButton(tag, menus[world].gameObject);
            // Each button's tag equals its name. The activity loop below uses CompareTag on this
            // tag to give each script its introActividad.
            button.tag = tag;
            var selector = button.gameObject.AddComponent<ActivitySelector>();
            selector.botonActividad = button;
            button.gameObject.AddComponent<AudioHoversubMenu>().buttonHovering = button;
            selectors.Add(selector);
        }
        var navButtons = new[]
        {
            "TepresentoSonidosBTN", "comoSuenaBTN", "comoEmpiezaBTN", "tePresentoNombresBTN", "LetrasEscondidasBTN", "objetosEscondidosBTN",
            "tePresentoNumerosBTN", "NumerosEscondidosBTN", "exploracionMaquinaBTN", "puntosEscondidosPKBTN", "formemosLetrasPKBTN",
            "letrasEscondidasPKBTN", "formemosNumerosPKBTN", "NumerosEscondidosPKBTN"
        };
        // navButtons is paired with selectors by position, so both lists must keep the order of
        // Selectors.
        for (var i = 0; i < navButtons.Length; i++)
        {
            Share(selectors[i].botonActividad, navButtons[i]);
        }
        // Lang_Selector's public ActivitySelector fields, in GetFields order, are paired with
        // selectors by position. Zip stops at the shorter list, so any extra fields stay empty.
        foreach (var (field, selector) in typeof(Lang_Selector).GetFields().Where(f => f.FieldType == typeof(ActivitySelector)).Zip(selectors))
        {
            field.SetValue(idioma, selector);
        }

        // Makes one inactive object, named WorldSelection.FIELD, for each public GameObject field
        // of WorldSelection. They are stored on the WorldSelection made further down.
        var holders = new Dictionary<string, GameObject>();
        foreach (var holder in typeof(WorldSelection).GetFields().Where(f => f.FieldType == typeof(GameObject)))
        {
            holders[holder.Name] = new GameObject("WorldSelection." + holder.Name);
            holders[holder.Name].SetActive(false);
        }
        // The loop runs over twice the number of entries: i / 2 picks the activity and i % 2 the
        // language. For example, i = 5 gives Activities[2] in English, the script
        // "ComoEmpieza.ENG".
        for (var i = 0; i < Activities.Length * 2; i++)
        {
            var (tag, type) = Activities[i / 2];
            var lang = i % 2 == 0 ? "ESP" : "ENG";
            var name = tag + "." + lang;
            var script = (MonoBehaviour)new GameObject(name).AddComponent(type);
            // Every activity script starts disabled.
            script.enabled = false;
            scripts.Add(script);
            // Gives null when no selector has the tag: ExploracionCajetin, PuntosEscondidosBR and
            // Braille10-13. Set then leaves the field empty.
            Set(script, "introActividad", selectors.FirstOrDefault(s => s.CompareTag(tag)));
            var dots = tag.EndsWith("BR") || tag == "ExploracionCajetin" ? CellKeys : PerkinsKeys.Take(6).ToArray();
            // i < 12 covers entries 0-5, which take the letter keys; i < 16 covers entries 6-7,
            // which take the digit keys; all other entries take dot keys. For example, i = 28 is
            // ExploracionMaquina.ESP, which takes F, D, S, J, K, L and Space.
            Keys(script, i < 12 ? Letters : i < 16 ? Digits : dots.Concat(tag == "ExploracionMaquina" ? PerkinsKeys.Skip(6) : new KeyCode[0]).ToArray());
            var wait = script.GetType().GetField("waitTime");
            // Only a zero waitTime is changed. Convert.ToSingle reads the field whatever its
            // numeric type, and ChangeType writes the 7 back in that same type.
            if (wait != null && Convert.ToSingle(wait.GetValue(script)) == 0)
            {
                // The scene's wait after an answer, the one that the English intro sets.
                wait.SetValue(script, Convert.ChangeType(7, wait.FieldType));
            }
            // Each script that has an HTletras field gets its own HashtableLetras. Fill sizes its
            // empty array fields to 4. It is shared under the names that UltimaNames returns,
            // which are none if the tag is not in Ultima.
            if (script.GetType().GetField("HTletras") != null)
            {
                var hashtable = new GameObject(name + ".HT").AddComponent<HashtableLetras>();
                Fill(hashtable, 4);
                Set(script, "HTletras", hashtable);
                Share(hashtable, UltimaNames(tag, lang));
            }
            if (Machines.TryGetValue(tag, out var machineHolder))
            {
                // The holder is found by a case-insensitive match of the Machines value plus the
                // language against WorldSelection's field names. First throws if no field matches.
                var holder = holders.First(h => string.Equals(h.Key, machineHolder + lang, StringComparison.OrdinalIgnoreCase)).Value;
                var machine = holder.AddComponent<maquinaActividades>();
                // Both field names are tried. Set skips any name the script lacks or whose type
                // does not accept a maquinaActividades.
                Set(script, "actividadMaquina", machine);
                Set(script, "actividadCajetin", machine);
                Share(machine, UltimaNames(tag, lang));
            }
        }
        // The whole array of activity scripts, shared under _Scripts, so that a script with a
        // _Scripts field of a fitting type receives it in Wire.
        Share(scripts.ToArray(), "_Scripts");

        Single<NavegacionTeclado>("NavegacionTeclado");
        var worlds = Single<WorldSelection>("WorldSelection");
        worlds.actividad1 = selectors[0];
        // The holders are stored only now that WorldSelection exists. Wire later leaves these
        // fields alone because they are no longer null.
        foreach (var holder in holders)
        {
            typeof(WorldSelection).GetField(holder.Key).SetValue(worlds, holder.Value);
        }
        // ToList copies the object list first, so objects that Fill creates while this loop runs
        // are not wired themselves.
        foreach (var behaviour in Player.objects.ToList().SelectMany(g => g.GetComponents<MonoBehaviour>()))
        {
            Wire(behaviour);
        }
    }

    static Dropdown_UILetras MakeMenu(string world)
    {
        // For example, "Numeros" gives the object MenuNumeros, shared as scriptDDNumeros,
        // ddNumeros and botonNumeros. Its world button is shared separately as NumerosBTN and
        // NumerosBOTON.
        var menu = new GameObject("Menu" + world).AddComponent<Dropdown_UILetras>();
        menu.gameObject.AddComponent<RectTransform>();
        // The RectTransform is added first and then read back as the menu's container.
        menu.container = menu.GetComponent<RectTransform>();
        Share(menu, "scriptDD" + world, "dd" + world, "boton" + world);
        if (world != "Braille")
        {
            menu.btn = MakeButton(world, menu.gameObject);
            menu.btn.tag = world;
            menu.btn.gameObject.AddComponent<ButtonOperator>().buttonHovering = menu.btn;
            Share(menu.btn, world + "BTN", world + "BOTON");
        }
        return menu;
    }

    // Sets the activity's key tables: the keys it takes, their names, and the letters and digits it leaves asleep.
    static void Keys(MonoBehaviour script, KeyCode[] taken)
    {
        // BackQuote, Comma and Space get the characters or word shown. Every other key gets its
        // KeyCode name in lower case, so KeyCode.Q gives "q".
        var names = taken.Select(k => k == KeyCode.BackQuote ? "`" : k == KeyCode.Comma ? "," : k == KeyCode.Space ? "space" : k.ToString().ToLowerInvariant()).ToArray();
        // Every letter and digit key that is not taken; Except also drops duplicates. For the
        // Perkins keys F, D, S, J, K and L this leaves 21 letters plus 10 digits, 31 keys in all.
        var sleeping = Letters.Concat(Digits).Except(taken).ToArray();
        // Each table goes to whichever of these names the script has, and Set skips missing names
        // and wrong types. Names are case-sensitive: Numeros gets the taken keys, while numeros
        // gets the sleeping ones.
        foreach (var field in new[] { "teclas", "Numeros" })
        {
            Set(script, field, taken);
        }
        foreach (var field in new[] { "letras", "letrasCajetin" })
        {
            Set(script, field, names);
        }
        foreach (var field in new[] { "teclasdormidas", "teclasDormidas", "letrasDurmiendo", "numeros", "letrasteclado" })
        {
            Set(script, field, sleeping);
        }
        // Six dots, all false.
        Set(script, "PuntosBool", new bool[6]);
    }

    static string[] UltimaNames(string tag, string lang)
    {
        // Adds the language to each name, so ("LetrasEscondidasLT", "ENG") gives
        // HTletrasEscondidasENG and htLetrasEscondidasENG. A tag not listed in Ultima gives an
        // empty array.
        return Ultima.TryGetValue(tag, out var names) ? names.Select(n => n + lang).ToArray() : new string[0];
    }

    static void Set(object owner, string field, object value)
    {
        var info = owner.GetType().GetField(field);
        // Assigns only when the public instance field exists and the value fits its type. A null
        // value or a mismatch is dropped without any error.
        if (info != null && value != null && info.FieldType.IsInstanceOfType(value))
        {
            info.SetValue(owner, value);
        }
    }

    static T Single<T>(string name) where T : Component, new()
    {
        var component = new GameObject(name).AddComponent<T>();
        single[typeof(T)] = component;
        return component;
    }

    static void Share(object value, params string[] fields)
    {
        foreach (var field in fields)
        {
            shared[field] = value;
        }
    }

    // The scene's references: shared objects by field name, one-of-a-kind scripts by type, activities by name, and
    // new engine objects for the rest.
    static void Wire(Component owner)
    {
        // Components from the assembly that defines GameObject are not wired.
        if (owner.GetType().Assembly == typeof(GameObject).Assembly)
        {
            return;
        }
        // Only null fields are touched. The lookups run in order: shared by name, if the type
        // fits; then single, by exact field type; then an activity script. The first match wins.
        foreach (var field in owner.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => f.GetValue(owner) == null))
        {
            if (shared.TryGetValue(field.Name, out var value) && field.FieldType.IsInstanceOfType(value)
                || single.TryGetValue(field.FieldType, out value)
                || (value = Activity(field)) != null)
            {
                field.SetValue(owner, value);
            }
        }
        // Whatever is still null then gets new objects, with arrays 28 long (against 4 for each
        // HashtableLetras).
        Fill(owner, 28);
    }

    // An activity script that another script names: its language by the field's ending, which of two by its name.
    static object Activity(FieldInfo field)
    {
        // The language is ENG when the field name ends in ENG, in any case; otherwise it is ESP.
        var lang = field.Name.EndsWith("ENG", StringComparison.OrdinalIgnoreCase) ? "ENG" : "ESP";
        var candidates = scripts.Where(s => s.GetType() == field.FieldType && s.name.EndsWith(lang)).ToList();
        if (candidates.Count == 0)
        {
            return null;
        }
        // Some types have several scripts. _actividadTePresentoSonidosLT serves TePresentoSonidos
        // and TePresentoNombres, and _PuntosEscondidosBR serves the BR and PK activities. A field
        // name containing Nombres or PK selects that script; otherwise the first in scripts order
        // is used, which is Braille10 for ElementosActividad.
        var kind = field.Name.Contains("Nombres") ? "Nombres" : field.Name.Contains("PK") ? "PK" : "";
        return candidates.FirstOrDefault(s => kind != "" && s.name.Contains(kind)) ?? candidates[0];
    }

    // Fills every still empty field of an engine type with new objects named OWNER.FIELD or OWNER.FIELD[i].
    static void Fill(Component owner, int length)
    {
        foreach (var field in owner.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => f.GetValue(owner) == null))
        {
            // Make returns null for types it does not handle, and those fields stay null.
            var value = Make(owner.name + "." + field.Name, field.FieldType, length);
            if (value != null)
            {
                field.SetValue(owner, value);
            }
        }
    }

    static object Make(string name, Type type, int length)
    {
        // For example, OWNER.FIELD with length 3 gives the strings "OWNER.FIELD[0]" to
        // "OWNER.FIELD[2]".
        if (type == typeof(string[]))
        {
            return Enumerable.Range(0, length).Select(i => name + "[" + i + "]").ToArray();
        }
        // Arrays of engine types get length elements, each built by the same rules and named
        // FIELD[i]; an AudioSource[] thus yields sources such as X.audios[7]. Arrays of other
        // element types stay null.
        if (type.IsArray && type.GetElementType().Assembly == typeof(GameObject).Assembly)
        {
            var array = Array.CreateInstance(type.GetElementType(), length);
            for (var i = 0; i < length; i++)
            {
                array.SetValue(Make(name + "[" + i + "]", type.GetElementType(), length), i);
            }
            return array;
        }
        if (type == typeof(AudioSource))
        {
            return Source(name, false);
        }
        if (type == typeof(AudioClip))
        {
            return new AudioClip { name = name, length = ClipLength };
        }
        if (type == typeof(Sprite))
        {
            return new Sprite { name = name };
        }
        if (type == typeof(GameObject))
        {
            // New GameObjects start inactive, so a script that turns one on is reported.
            var hidden = new GameObject(name);
            hidden.SetActive(false);
            return hidden;
        }
        if (type == typeof(Button))
        {
            return MakeButton(name);
        }
        // Any other engine component gets a new object of its own.
        if (typeof(Component).IsAssignableFrom(type) && type.Assembly == typeof(GameObject).Assembly)
        {
            return new GameObject(name).AddComponent(type);
        }
        return null;
    }

    static T Make<T>(string name) where T : Component, new()
    {
        return new GameObject(name).AddComponent<T>();
    }

    static AudioSource Source(string name, bool own)
    {
        // With own set, the source goes on the existing object with that name, which must already
        // exist; otherwise it goes on a new object. Either way it gets a fresh clip of ClipLength.
        var source = own ? Player.Find(name).AddComponent<AudioSource>() : Make<AudioSource>(name);
        source.clip = new AudioClip { name = name, length = ClipLength };
        return source;
    }

    static Button MakeButton(string name, GameObject parent = null)
    {
        // Each button also carries an Image.
        var button = new GameObject(name, parent);
        button.AddComponent<Image>();
        return button.AddComponent<Button>();
    }
}
