/*
 * Holds, for each letter, sprites, words, hint strings and AudioSources assigned in the Inspector,
 * and returns single items from them by letter and index. Start packs every array into one
 * Hashtable under a string key made of a letter prefix plus a suffix. Each getter rebuilds that
 * key from the letter it is given, casts the stored object back to its array type and returns the
 * element at the given index. Three of the audio getters also store the chosen clip's length in
 * public float fields, so callers read those fields after the call. All getters depend on Start
 * having filled the table first.
 */
using System.Collections;
using UnityEngine;

public class HashtableLetras: MonoBehaviour
{
    /// <summary>
    /// Clip lengths in seconds, as given by AudioClip.length. getsonidoLetra sets lenghtLetra,
    /// getAudioPalabra sets lengthAudioPalabra and getaudioSFX sets lengthSFX. Each field keeps the
    /// value from the latest such call, and no other getter changes them.
    /// </summary>
    public float lengthAudioPalabra, lengthSFX, lenghtLetra;

    /// <summary>
    /// Every letter section below has the same nine arrays. Each getter indexes its own array with
    /// the caller's number, so a caller that reuses one index across several getters needs that
    /// letter's arrays to be in matching order and at least that long.
    /// </summary>
    [Header("A")]
    //Img Arrays
    public Hashtable letrasIMG;
    /// <summary>
    /// Stored under the bare letter key "A" and read by getImg("A", i).
    /// </summary>
    public Sprite[] imagenesA;

    //Palabras
    public string[] palabrasA;

    //Audio Arrays
    public AudioSource[] audiosPA;
    /// <summary>
    /// Stored under "Ax"; getaudioSFX reads it and records the clip length in lengthSFX.
    /// </summary>
    public AudioSource[] sfxA;
    /// <summary>
    /// Stored under "As"; getsonidoLetra reads it and records the clip length in lenghtLetra.
    /// </summary>
    public AudioSource[] sonidosLetraA;
    /// <summary>
    /// Stored under "Asg" and returned by getSugerencia. This key differs from "As" only by its
    /// suffix, and Hashtable matches whole keys, so the two never mix.
    /// </summary>
    public string[] sugerenciasA;
    /// <summary>
    /// Stored under "Aart", "Afd" and "Aesc"; their getters return the AudioSource without touching
    /// any length field.
    /// </summary>
    public AudioSource[] articuloA, EncontradoA, EscondidoA;

    /// <summary>
    /// Same layout as section A, under the keys "B", "Bp", "Ba", "Bx", "Bs", "Bsg", "Bart", "Bfd"
    /// and "Besc". The word audio field here is audioPB, while section A uses audiosPA.
    /// </summary>
    [Header("B")]
    //Img Arrays
    public Sprite[] imagenesB;

    //Palabras
    public string[] palabrasB;

    //Audio Arrays
    public AudioSource[] audioPB;
    public AudioSource[] sfxB;
    public AudioSource[] sonidosLetraB;
    public string[] sugerenciasB;
    public AudioSource[] articuloB, EncontradoB, EscondidoB;

    [Header("C")]
    //Img Arrays
    public Sprite[] imagenesC;

    //Palabras
    public string[] palabrasC;

    //Audio Arrays
    public AudioSource[] audioPC;
    public AudioSource[] sfxC;
    public AudioSource[] sonidosLetraC;
    public string[] sugerenciasC;
    public AudioSource[] articuloC, EncontradoC, EscondidoC;

    [Header("D")]
    //Img Arrays
    public Sprite[] imagenesD;

    //Palabras
    public string[] palabrasD;

    //Audio Arrays
    public AudioSource[] audioPD;
    public AudioSource[] sfxD;
    public AudioSource[] sonidosLetraD;
    public string[] sugerenciasD;
    public AudioSource[] articuloD, EncontradoD, EscondidoD;

    [Header("E")]
    //Img Arrays
    public Sprite[] imagenesE;

    //Palabras
    public string[] palabrasE;

    //Audio Arrays
    public AudioSource[] audioPE;
    public AudioSource[] sfxE;
    public AudioSource[] sonidosLetraE;
    public string[] sugerenciasE;
    public AudioSource[] articuloE, EncontradoE, EscondidoE;

    [Header("F")]
    //Img Arrays
    public Sprite[] imagenesF;

    //Palabras
    public string[] palabrasF;

    //Audio Arrays
    public AudioSource[] audioPF;
    public AudioSource[] sfxF;
    public AudioSource[] sonidosLetraF;
    public string[] sugerenciasF;
    public AudioSource[] articuloF, EncontradoF, EscondidoF;

    [Header("G")]
    //Img Arrays
     public Sprite[] imagenesG;

    //Palabras
    public string[] palabrasG;

    //Audio Arrays
    public AudioSource[] audioPG;
    public AudioSource[] sfxG;
    public AudioSource[] sonidosLetraG;
    public string[] sugerenciasG;
    public AudioSource[] articuloG, EncontradoG, EscondidoG;

    [Header("H")]
    //Img Arrays
    public Sprite[] imagenesH;

    //Palabras
    public string[] palabrasH;

    //Audio Arrays
    public AudioSource[] audioPH;
    public AudioSource[] sfxH;
    public AudioSource[] sonidosLetraH;
    public string[] sugerenciasH;
    public AudioSource[] articuloH, EncontradoH, EscondidoH;

    [Header("I")]
    //Img Arrays
    public Sprite[] imagenesI;

    //Palabras
    public string[] palabrasI;

    //Audio Arrays
    public AudioSource[] audioPI;
    public AudioSource[] sfxI;
    public AudioSource[] sonidosLetraI;
    public string[] sugerenciasI;
    public AudioSource[] articuloI, EncontradoI, EscondidoI;


    [Header("J")]
    //Img Arrays
    public Sprite[] imagenesJ;

    //Palabras
    public string[] palabrasJ;

    //Audio Arrays
    public AudioSource[] audioPJ;
    public AudioSource[] sfxJ;
    public AudioSource[] sonidosLetraJ;
    public string[] sugerenciasJ;
    public AudioSource[] articuloJ, EncontradoJ, EscondidoJ;

    [Header("K")]
    //Img Arrays
     public Sprite[] imagenesK;

    //Palabras
    public string[] palabrasK;

    //Audio Arrays
    public AudioSource[] audioPK;
    public AudioSource[] sfxK;
    public AudioSource[] sonidosLetraK;
    public string[] sugerenciasK;
    public AudioSource[] articuloK, EncontradoK, EscondidoK;

    [Header("L")]
    //Img Arrays
    public Sprite[] imagenesL;

    //Palabras
    public string[] palabrasL;

    //Audio Arrays
    public AudioSource[] audioPL;
    public AudioSource[] sfxL;
    public AudioSource[] sonidosLetraL;
    public string[] sugerenciasL;
    public AudioSource[] articuloL, EncontradoL, EscondidoL;

    [Header("M")]
    //Img Arrays
    public Sprite[] imagenesM;

    //Palabras
    public string[] palabrasM;

    //Audio Arrays
    public AudioSource[] audioPM;
    public AudioSource[] sfxM;
    public AudioSource[] sonidosLetraM;
    public string[] sugerenciasM;
    public AudioSource[] articuloM, EncontradoM, EscondidoM;

    [Header("N")]
    //Img Arrays
    public Sprite[] imagenesN;

    //Palabras
    public string[] palabrasN;

    //Audio Arrays
    public AudioSource[] audioPN;
    public AudioSource[] sfxN;
    public AudioSource[] sonidosLetraN;
    public string[] sugerenciasN;
    public AudioSource[] articuloN, EncontradoN, EscondidoN;

    /// <summary>
    /// Start registers this section under the prefix "BackQuote", not "Nn", so callers reach it
    /// with the letter "BackQuote". For example, getPalabra("BackQuote", 0) looks up "BackQuotep"
    /// and returns palabrasNn[0], while passing "Nn" finds no key.
    /// </summary>
    [Header("Nn")]
    //Img Arrays
    public Sprite[] imagenesNn;

    //Palabras
    public string[] palabrasNn;

    //Audio Arrays
    public AudioSource[] audioPNn;
    public AudioSource[] sfxNn;
    public AudioSource[] sonidosLetraNn;
    public string[] sugerenciasNn;
    public AudioSource[] articuloNn, EncontradoNn, EscondidoNn;

    [Header("O")]
    //Img Arrays
    public Sprite[] imagenesO;

    //Palabras
    public string[] palabrasO;

    //Audio Arrays
    public AudioSource[] audioPO;
    public AudioSource[] sfxO;
    public AudioSource[] sonidosLetraO;
    public string[] sugerenciasO;
    public AudioSource[] articuloO, EncontradoO, EscondidoO;

    [Header("P")]
    //Img Arrays
    public Sprite[] imagenesP;

    //Palabras
    public string[] palabrasP;

    //Audio Arrays
    public AudioSource[] audioPP;
    public AudioSource[] sfxP;
    public AudioSource[] sonidosLetraP;
    public string[] sugerenciasP;
    public AudioSource[] articuloP, EncontradoP, EscondidoP;

    [Header("Q")]
    //Img Arrays
    public Sprite[] imagenesQ;

    //Palabras
    public string[] palabrasQ;

    //Audio Arrays
    public AudioSource[] audioPQ;
    public AudioSource[] sfxQ;
    public AudioSource[] sonidosLetraQ;
    public string[] sugerenciasQ;
    public AudioSource[] articuloQ, EncontradoQ, EscondidoQ;

    [Header("R")]
    //Img Arrays
    public Sprite[] imagenesR;

    //Palabras
    public string[] palabrasR;

    //Audio Arrays
    public AudioSource[] audioPR;
    public AudioSource[] sfxR;
    public AudioSource[] sonidosLetraR;
    public string[] sugerenciasR;
    public AudioSource[] articuloR, EncontradoR, EscondidoR;

    [Header("S")]
    //Img Arrays
    public Sprite[] imagenesS;

    //Palabras
    public string[] palabrasS;

    //Audio Arrays
    public AudioSource[] audioPS;
    public AudioSource[] sfxS;
    public AudioSource[] sonidosLetraS;
    public string[] sugerenciasS;
    public AudioSource[] articuloS, EncontradoS, EscondidoS;

    [Header("T")]
    //Img Arrays
    public Sprite[] imagenesT;

    //Palabras
    public string[] palabrasT;

    //Audio Arrays
    public AudioSource[] audioPT;
    public AudioSource[] sfxT;
    public AudioSource[] sonidosLetraT;
    public string[] sugerenciasT;
    public AudioSource[] articuloT, EncontradoT, EscondidoT;

    [Header("U")]
    //Img Arrays
    public Sprite[] imagenesU;

    //Palabras
    public string[] palabrasU;

    //Audio Arrays
    public AudioSource[] audioPU;
    public AudioSource[] sfxU;
    public AudioSource[] sonidosLetraU;
    public string[] sugerenciasU;
    public AudioSource[] articuloU, EncontradoU, EscondidoU;

    [Header("V")]
    //Img Arrays
    public Sprite[] imagenesV;

    //Palabras
    public string[] palabrasV;

    //Audio Arrays
    public AudioSource[] audioPV;
    public AudioSource[] sfxV;
    public AudioSource[] sonidosLetraV;
    public string[] sugerenciasV;
    public AudioSource[] articuloV, EncontradoV, EscondidoV;

    [Header("W")]
    //Img Arrays
    public Sprite[] imagenesW;

    //Palabras
    public string[] palabrasW;

    //Audio Arrays
    public AudioSource[] audioPW;
    public AudioSource[] sfxW;
    public AudioSource[] sonidosLetraW;
    public string[] sugerenciasW;
    public AudioSource[] articuloW, EncontradoW, EscondidoW;

    [Header("X")]
    //Img Arrays
    public Sprite[] imagenesX;

    //Palabras
    public string[] palabrasX;

    //Audio Arrays
    public AudioSource[] audioPX;
    public AudioSource[] sfxX;
    public AudioSource[] sonidosLetraX;
    public string[] sugerenciasX;
    public AudioSource[] articuloX, EncontradoX, EscondidoX;

    [Header("Y")]
    //Img Arrays
    public Sprite[] imagenesY;

    //Palabras
    public string[] palabrasY;

    //Audio Arrays
    public AudioSource[] audioPY;
    public AudioSource[] sfxY;
    public AudioSource[] sonidosLetraY;
    public string[] sugerenciasY;
    public AudioSource[] articuloY, EncontradoY, EscondidoY;

    /// <summary>
    /// Last section; Start registers it last, under keys starting with "Z".
    /// </summary>
    [Header("Z")]
    //Img Arrays
    public Sprite[] imagenesZ;

    //Palabras
    public string[] palabrasZ;

    //Audio Arrays
    public AudioSource[] audioPZ;
    public AudioSource[] sfxZ;
    public AudioSource[] sonidosLetraZ;
    public string[] sugerenciasZ;
    public AudioSource[] articuloZ, EncontradoZ, EscondidoZ;


    // Start is called before the first frame update
    void Start()
    {
        // A fresh table is built on each Start call. Hashtable.Add throws ArgumentException on a
        // repeated key, so every prefix plus suffix below must form a distinct string.
        // Single-letter prefixes with these suffixes do, and the "BackQuote" keys stay apart from
        // them too.
        letrasIMG = new Hashtable();
        // The letter key alone maps to the sprites, so getImg takes the bare letter while every
        // other getter appends a suffix.
        letrasIMG.Add("A", imagenesA);
        letrasIMG.Add("Ap",palabrasA);
        // Section A's word audio field is named audiosPA; every other section uses audioP plus its
        // letter.
        letrasIMG.Add("Aa",audiosPA);
        letrasIMG.Add("Ax",sfxA);
        letrasIMG.Add("As",sonidosLetraA);
        letrasIMG.Add("Asg",sugerenciasA);
        letrasIMG.Add("Aart",articuloA);
        letrasIMG.Add("Afd",EncontradoA);
        letrasIMG.Add("Aesc",EscondidoA);
        // Each following group repeats A's nine-key order; only the prefix and the field names
        // change.
        letrasIMG.Add("B", imagenesB);
        letrasIMG.Add("Bp",palabrasB);
        letrasIMG.Add("Ba",audioPB);
        letrasIMG.Add("Bx",sfxB);
        letrasIMG.Add("Bs",sonidosLetraB);
        letrasIMG.Add("Bsg",sugerenciasB);
        letrasIMG.Add("Bart",articuloB);
        letrasIMG.Add("Bfd",EncontradoB);
        letrasIMG.Add("Besc",EscondidoB);
        letrasIMG.Add("C", imagenesC);
        letrasIMG.Add("Cp",palabrasC);
        letrasIMG.Add("Ca",audioPC);
        letrasIMG.Add("Cx",sfxC);
        letrasIMG.Add("Cs",sonidosLetraC);
        letrasIMG.Add("Csg",sugerenciasC);
        letrasIMG.Add("Cart",articuloC);
        letrasIMG.Add("Cfd",EncontradoC);
        letrasIMG.Add("Cesc",EscondidoC);
        letrasIMG.Add("D", imagenesD);
        letrasIMG.Add("Dp",palabrasD);
        letrasIMG.Add("Da",audioPD);
        letrasIMG.Add("Dx",sfxD);
        letrasIMG.Add("Ds",sonidosLetraD);
        letrasIMG.Add("Dsg",sugerenciasD);
        letrasIMG.Add("Dart",articuloD);
        letrasIMG.Add("Dfd",EncontradoD);
        letrasIMG.Add("Desc",EscondidoD);
        letrasIMG.Add("E", imagenesE);
        letrasIMG.Add("Ep",palabrasE);
        letrasIMG.Add("Ea",audioPE);
        letrasIMG.Add("Ex",sfxE);
        letrasIMG.Add("Es",sonidosLetraE);
        letrasIMG.Add("Esg",sugerenciasE);
        letrasIMG.Add("Eart",articuloE);
        letrasIMG.Add("Efd",EncontradoE);
        letrasIMG.Add("Eesc",EscondidoE);
        letrasIMG.Add("F", imagenesF);
        letrasIMG.Add("Fp",palabrasF);
        letrasIMG.Add("Fa",audioPF);
        letrasIMG.Add("Fx",sfxF);
        letrasIMG.Add("Fs",sonidosLetraF);
        letrasIMG.Add("Fsg",sugerenciasF);
        letrasIMG.Add("Fart",articuloF);
        letrasIMG.Add("Ffd",EncontradoF);
        letrasIMG.Add("Fesc",EscondidoF);
        letrasIMG.Add("G", imagenesG);
        letrasIMG.Add("Gp",palabrasG);
        letrasIMG.Add("Ga",audioPG);
        letrasIMG.Add("Gx",sfxG);
        letrasIMG.Add("Gs",sonidosLetraG);
        letrasIMG.Add("Gsg",sugerenciasG);
        letrasIMG.Add("Gart",articuloG);
        letrasIMG.Add("Gfd",EncontradoG);
        letrasIMG.Add("Gesc",EscondidoG);
        letrasIMG.Add("H", imagenesH);
        letrasIMG.Add("Hp",palabrasH);
        letrasIMG.Add("Ha",audioPH);
        letrasIMG.Add("Hx",sfxH);
        letrasIMG.Add("Hs",sonidosLetraH);
        letrasIMG.Add("Hsg",sugerenciasH);
        letrasIMG.Add("Hart",articuloH);
        letrasIMG.Add("Hfd",EncontradoH);
        letrasIMG.Add("Hesc",EscondidoH);
        letrasIMG.Add("I", imagenesI);
        letrasIMG.Add("Ip",palabrasI);
        letrasIMG.Add("Ia",audioPI);
        letrasIMG.Add("Ix",sfxI);
        letrasIMG.Add("Is",sonidosLetraI);
        letrasIMG.Add("Isg",sugerenciasI);
        letrasIMG.Add("Iart",articuloI);
        letrasIMG.Add("Ifd",EncontradoI);
        letrasIMG.Add("Iesc",EscondidoI);
        letrasIMG.Add("J", imagenesJ);
        letrasIMG.Add("Jp",palabrasJ);
        letrasIMG.Add("Ja",audioPJ);
        letrasIMG.Add("Jx",sfxJ);
        letrasIMG.Add("Js",sonidosLetraJ);
        letrasIMG.Add("Jsg",sugerenciasJ);
        letrasIMG.Add("Jart",articuloJ);
        letrasIMG.Add("Jfd",EncontradoJ);
        letrasIMG.Add("Jesc",EscondidoJ);
        letrasIMG.Add("K", imagenesK);
        letrasIMG.Add("Kp",palabrasK);
        letrasIMG.Add("Ka",audioPK);
        letrasIMG.Add("Kx",sfxK);
        letrasIMG.Add("Ks",sonidosLetraK);
        letrasIMG.Add("Ksg",sugerenciasK);
        letrasIMG.Add("Kart",articuloK);
        letrasIMG.Add("Kfd",EncontradoK);
        letrasIMG.Add("Kesc",EscondidoK);
        letrasIMG.Add("L", imagenesL);
        letrasIMG.Add("Lp",palabrasL);
        letrasIMG.Add("La",audioPL);
        letrasIMG.Add("Lx",sfxL);
        letrasIMG.Add("Ls",sonidosLetraL);
        letrasIMG.Add("Lsg",sugerenciasL);
        letrasIMG.Add("Lart",articuloL);
        letrasIMG.Add("Lfd",EncontradoL);
        letrasIMG.Add("Lesc",EscondidoL);
        letrasIMG.Add("M", imagenesM);
        letrasIMG.Add("Mp",palabrasM);
        letrasIMG.Add("Ma",audioPM);
        letrasIMG.Add("Mx",sfxM);
        letrasIMG.Add("Ms",sonidosLetraM);
        letrasIMG.Add("Msg",sugerenciasM);
        letrasIMG.Add("Mart",articuloM);
        letrasIMG.Add("Mfd",EncontradoM);
        letrasIMG.Add("Mesc",EscondidoM);
        letrasIMG.Add("N", imagenesN);
        letrasIMG.Add("Np",palabrasN);
        letrasIMG.Add("Na",audioPN);
        letrasIMG.Add("Nx",sfxN);
        letrasIMG.Add("Ns",sonidosLetraN);
        letrasIMG.Add("Nsg",sugerenciasN);
        letrasIMG.Add("Nart",articuloN);
        letrasIMG.Add("Nfd",EncontradoN);
        letrasIMG.Add("Nesc",EscondidoN);
        // The Nn arrays go under "BackQuote" keys, so lookups for that section must pass
        // "BackQuote" as the letter.
        letrasIMG.Add("BackQuote", imagenesNn);
        letrasIMG.Add("BackQuotep",palabrasNn);
        letrasIMG.Add("BackQuotea",audioPNn);
        letrasIMG.Add("BackQuotex",sfxNn);
        letrasIMG.Add("BackQuotes",sonidosLetraNn);
        letrasIMG.Add("BackQuotesg",sugerenciasNn);
        letrasIMG.Add("BackQuoteart",articuloNn);
        letrasIMG.Add("BackQuotefd",EncontradoNn);
        letrasIMG.Add("BackQuoteesc",EscondidoNn);
        letrasIMG.Add("O", imagenesO);
        letrasIMG.Add("Op",palabrasO);
        letrasIMG.Add("Oa",audioPO);
        letrasIMG.Add("Ox",sfxO);
        letrasIMG.Add("Os",sonidosLetraO);
        letrasIMG.Add("Osg",sugerenciasO);
        letrasIMG.Add("Oart",articuloO);
        letrasIMG.Add("Ofd",EncontradoO);
        letrasIMG.Add("Oesc",EscondidoO);
        letrasIMG.Add("P", imagenesP);
        letrasIMG.Add("Pp",palabrasP);
        letrasIMG.Add("Pa",audioPP);
        letrasIMG.Add("Px",sfxP);
        letrasIMG.Add("Ps",sonidosLetraP);
        letrasIMG.Add("Psg",sugerenciasP);
        letrasIMG.Add("Part",articuloP);
        letrasIMG.Add("Pfd",EncontradoP);
        letrasIMG.Add("Pesc",EscondidoP);
        letrasIMG.Add("Q", imagenesQ);
        letrasIMG.Add("Qp",palabrasQ);
        letrasIMG.Add("Qa",audioPQ);
        letrasIMG.Add("Qx",sfxQ);
        letrasIMG.Add("Qs",sonidosLetraQ);
        letrasIMG.Add("Qsg",sugerenciasQ);
        letrasIMG.Add("Qart",articuloQ);
        letrasIMG.Add("Qfd",EncontradoQ);
        letrasIMG.Add("Qesc",EscondidoQ);
        letrasIMG.Add("R", imagenesR);
        letrasIMG.Add("Rp",palabrasR);
        letrasIMG.Add("Ra",audioPR);
        letrasIMG.Add("Rx",sfxR);
        letrasIMG.Add("Rs",sonidosLetraR);
        letrasIMG.Add("Rsg",sugerenciasR);
        letrasIMG.Add("Rart",articuloR);
        letrasIMG.Add("Rfd",EncontradoR);
        letrasIMG.Add("Resc",EscondidoR);
        letrasIMG.Add("S", imagenesS);
        letrasIMG.Add("Sp",palabrasS);
        letrasIMG.Add("Sa",audioPS);
        letrasIMG.Add("Sx",sfxS);
        letrasIMG.Add("Ss",sonidosLetraS);
        letrasIMG.Add("Ssg",sugerenciasS);
        letrasIMG.Add("Sart",articuloS);
        letrasIMG.Add("Sfd",EncontradoS);
        letrasIMG.Add("Sesc",EscondidoS);
        letrasIMG.Add("T", imagenesT);
        letrasIMG.Add("Tp",palabrasT);
        letrasIMG.Add("Ta",audioPT);
        letrasIMG.Add("Tx",sfxT);
        letrasIMG.Add("Ts",sonidosLetraT);
        letrasIMG.Add("Tsg",sugerenciasT);
        letrasIMG.Add("Tart",articuloT);
        letrasIMG.Add("Tfd",EncontradoT);
        letrasIMG.Add("Tesc",EscondidoT);
        letrasIMG.Add("U", imagenesU);
        letrasIMG.Add("Up",palabrasU);
        letrasIMG.Add("Ua",audioPU);
        letrasIMG.Add("Ux",sfxU);
        letrasIMG.Add("Us",sonidosLetraU);
        letrasIMG.Add("Usg",sugerenciasU);
        letrasIMG.Add("Uart",articuloU);
        letrasIMG.Add("Ufd",EncontradoU);
        letrasIMG.Add("Uesc",EscondidoU);
        letrasIMG.Add("V", imagenesV);
        letrasIMG.Add("Vp",palabrasV);
        letrasIMG.Add("Va",audioPV);
        letrasIMG.Add("Vx",sfxV);
        letrasIMG.Add("Vs",sonidosLetraV);
        letrasIMG.Add("Vsg",sugerenciasV);
        letrasIMG.Add("Vart",articuloV);
        letrasIMG.Add("Vfd",EncontradoV);
        letrasIMG.Add("Vesc",EscondidoV);
        letrasIMG.Add("W", imagenesW);
        letrasIMG.Add("Wp",palabrasW);
        letrasIMG.Add("Wa",audioPW);
        letrasIMG.Add("Wx",sfxW);
        letrasIMG.Add("Ws",sonidosLetraW);
        letrasIMG.Add("Wsg",sugerenciasW);
        letrasIMG.Add("Wart",articuloW);
        letrasIMG.Add("Wfd",EncontradoW);
        letrasIMG.Add("Wesc",EscondidoW);
        letrasIMG.Add("X", imagenesX);
        letrasIMG.Add("Xp",palabrasX);
        letrasIMG.Add("Xa",audioPX);
        letrasIMG.Add("Xx",sfxX);
        letrasIMG.Add("Xs",sonidosLetraX);
        letrasIMG.Add("Xsg",sugerenciasX);
        letrasIMG.Add("Xart",articuloX);
        letrasIMG.Add("Xfd",EncontradoX);
        letrasIMG.Add("Xesc",EscondidoX);
        letrasIMG.Add("Y", imagenesY);
        letrasIMG.Add("Yp",palabrasY);
        letrasIMG.Add("Ya",audioPY);
        letrasIMG.Add("Yx",sfxY);
        letrasIMG.Add("Ys",sonidosLetraY);
        letrasIMG.Add("Ysg",sugerenciasY);
        letrasIMG.Add("Yart",articuloY);
        letrasIMG.Add("Yfd",EncontradoY);
        letrasIMG.Add("Yesc",EscondidoY);
        letrasIMG.Add("Z", imagenesZ);
        letrasIMG.Add("Zp",palabrasZ);
        letrasIMG.Add("Za",audioPZ);
        letrasIMG.Add("Zx",sfxZ);
        letrasIMG.Add("Zs",sonidosLetraZ);
        letrasIMG.Add("Zsg",sugerenciasZ);
        letrasIMG.Add("Zart",articuloZ);
        letrasIMG.Add("Zfd",EncontradoZ);
        // After this line the table holds 27 groups of nine entries, 243 keys in all.
        letrasIMG.Add("Zesc",EscondidoZ);
    }

    /// <summary>
    /// Reads the Sprite[] stored under the bare letter. Keys are case-sensitive strings, so "a"
    /// misses. getImg("Ap", 0) finds a string[], and the cast throws InvalidCastException.
    /// </summary>
    public Sprite getImg(string letra, int random)
    {
        // A missing key makes the indexer return null; the cast of null passes, and x.Length below
        // throws NullReferenceException.
        Sprite[] x = (Sprite[]) letrasIMG[letra];
        
        // Writes the array size to the Unity console on every call.
        Debug.Log(x.Length);
        
        // random must run from 0 to Length−1. With three sprites, 0, 1 or 2 work and 3 throws
        // IndexOutOfRangeException.
        return x[random];
    }

    /// <summary>
    /// Looks up letter+"s", e.g. "Ms" for letra "M". The length field is written before the source
    /// is returned. If the chosen AudioSource has no clip, .clip.length throws and lenghtLetra
    /// keeps its previous value.
    /// </summary>
    public AudioSource getsonidoLetra(string letra, int random)
    {
        AudioSource[] x = (AudioSource[]) letrasIMG[letra+"s"];
        lenghtLetra = x[random].clip.length;
        return x[random];
    }

    /// <summary>
    /// Looks up letter+"p" and returns the word string at that index; no length field is touched.
    /// </summary>
    public string getPalabra(string letra, int random)
    {
        string[] x = (string[]) letrasIMG[letra + "p"];
        
        return x[random];
    }

    /// <summary>
    /// Looks up letter+"a"; for example, "Aa" gives audiosPA. It stores the clip length in
    /// lengthAudioPalabra before returning, so the field reflects this source as soon as the call
    /// returns.
    /// </summary>
    public AudioSource getAudioPalabra(string letra, int random)
    {
        AudioSource[] x = (AudioSource[]) letrasIMG[letra + "a"];
        lengthAudioPalabra = x[random].clip.length;
        return x[random];
    }

    /// <summary>
    /// Looks up letter+"x" and stores the chosen clip's length in lengthSFX. With letra "BackQuote"
    /// the key is "BackQuotex", which maps to sfxNn.
    /// </summary>
    public AudioSource getaudioSFX(string letra, int random)
    {
        AudioSource[] x = (AudioSource[]) letrasIMG[letra + "x"];
        lengthSFX = x[random].clip.length;
        return x[random];
    }

    /// <summary>
    /// Looks up letter+"sg" and returns the hint string at that index. An unknown letter yields
    /// null from the table, and indexing it throws NullReferenceException.
    /// </summary>
    public string getSugerencia(string letra, int random){
        string[] x = (string[]) letrasIMG[letra + "sg"];
        
        return x[random]; 
    }

    /// <summary>
    /// Looks up letter+"art". Unlike the letter-sound, word and SFX getters, it records no clip
    /// length, so the length fields still hold values from earlier calls.
    /// </summary>
    public AudioSource getArticulo(string letra, int random){
        AudioSource[] x = (AudioSource[]) letrasIMG[letra + "art"];
        
        return x[random]; 
    }

    /// <summary>
    /// Looks up letter+"fd", which holds that letter's Encontrado array.
    /// </summary>
    public AudioSource getFoundAudio(string letra, int random){
        AudioSource[] x = (AudioSource[]) letrasIMG[letra + "fd"];
        
        return x[random]; 
    }

    /// <summary>
    /// Looks up letter+"esc", which holds that letter's Escondido array. As with the other getters,
    /// an unknown letter or an index out of range throws.
    /// </summary>
    public AudioSource getEscondido(string letra, int random){
        AudioSource[] x = (AudioSource[]) letrasIMG[letra + "esc"];
        
        return x[random]; 
    }
}
