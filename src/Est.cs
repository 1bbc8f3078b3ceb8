/*
 * Holds shared state for a Unity app as static fields on one MonoBehaviour, with no methods and no
 * per-instance data. It has references to four other components, several flags and counters, two
 * screen-name strings, a selected theme and level, a captured screen size, theme and level lists,
 * a progress table, and a nested item table with two display strings per item. The theme keys and
 * level keys repeat across temas, niveis, progress and itemD. Lookups in any of them succeed only
 * when the strings match exactly, because string keys compare ordinally and case-sensitively.
 * Other code reads and writes everything as Est.field, so every caller shares one copy per
 * process.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Every member is static, so the data does not depend on whether or how often this component is
/// attached to a GameObject. Statics are not tied to any scene, so values written here last across
/// scene loads within one run. Nothing in this class saves them anywhere or restores them.
/// </summary>
public class Est : MonoBehaviour {
    /// <summary>
    /// These four references start as null, the default for static reference fields, and nothing in
    /// this class assigns them. Reading a member through one of them before some other code sets it
    /// throws a NullReferenceException. Because they are static, only one instance of each can be
    /// held here at a time. Assigning a second instance replaces the first for every reader.
    /// </summary>
    public static Main main;
    public static Interface inter;
    public static Menu menu;
    public static Server server;

    /// <summary>
    /// Both flags start false and stay false until code outside this class sets them. Readers
    /// therefore see false at startup regardless of order.
    /// </summary>
    public static bool faceInit = false; 
    public static bool faceMe = false;
	
    /// <summary>
    /// Starts at 0 and is a float, so it accepts fractional amounts. Past 16,777,216 (2^24), adding
    /// 1 is no longer exact. For example, 16777216f + 1f still equals 16777216f, so long runs of
    /// small additions can stall.
    /// </summary>
    public static float pontos = 0;
    /// <summary>
    /// Starts true, so anything gated on this flag is on until something clears it.
    /// </summary>
    public static bool som = true;

    /// <summary>
    /// telaAtual and toTela both start as "telaInicial", so they are equal at startup. Comparing
    /// them with == uses ordinal, case-sensitive string equality, so "telaInicial" and
    /// "TelaInicial" count as different.
    /// </summary>
    public static string telaAtual = "telaInicial";
    public static string toTela = "telaInicial";

    /// <summary>
    /// Starts at 0. Every string[] in itemD has exactly two elements, so any int used to index one
    /// of those arrays must be 0 or 1. Any other value throws IndexOutOfRangeException.
    /// </summary>
    public static int lingua = 0;
    /// <summary>
    /// The default "departamento" is the last entry of temas (index 4) and a top-level key in both
    /// progress and itemD. Any value stored here must be one of those five keys, spelled exactly.
    /// Otherwise the indexers of progress and itemD return null instead of a table.
    /// </summary>
    public static string tema = "departamento";
    /// <summary>
    /// The default "dificil" is the last entry of niveis (index 2) and a second-level key in
    /// progress and itemD. With the default tema, itemD["departamento"]["dificil"] yields the
    /// 17-item table that runs from "scarf" to "superhero". progress["departamento"]["dificil"]
    /// starts as {-1,-1}.
    /// </summary>
    public static string nivel = "dificil";
    /// <summary>
    /// Starts at 0. No code in this class reads or changes it.
    /// </summary>
    public static float tempProp = 0;

    /// <summary>
    /// sw and sh are set once, when the class's static fields are initialized, by converting
    /// Screen.width and Screen.height to float. They are not refreshed afterwards, so a later
    /// resolution or orientation change leaves them at the first values. On a 1920x1080 screen they
    /// hold 1920 and 1080, and sw / sh is about 1.778.
    /// </summary>
    public static float sw = Screen.width;
    public static float sh = Screen.height;

    /// <summary>
    /// The five theme keys, in a fixed order that defines indices 0 to 4. These exact strings are
    /// the top-level keys of progress and itemD. temasEng and temasEsp are parallel lists in the
    /// same order. For example, index 1 gives "quarto", "bedroom" and "cuarto". Adding or
    /// reordering a theme means changing all three lists and both tables together.
    /// </summary>
    public static List<string> temas = new List<string> {"praca","quarto","shopping","mercado","departamento"};
    /// <summary>
    /// Must stay the same length and order as temas, because matching is by position.
    /// temas.IndexOf("mercado") is 3, and index 3 here is "market". IndexOf returns -1 for an
    /// unknown key, and reading index -1 from a List throws ArgumentOutOfRangeException.
    /// </summary>
    public static List<string> temasEng = new List<string> {"square","bedroom","shopping","market","departament store"};
    /// <summary>
    /// Same length and order as temas, read by the same index. Several entries contain spaces and
    /// differ from the keys, so only temas, not this list, can be used to index progress or itemD.
    /// </summary>
    public static List<string> temasEsp = new List<string> {"plaza","cuarto","centro comercial","mercado","grandes almacenes"};
    /// <summary>
    /// The three level keys used at the second level of progress and itemD. The list gives them a
    /// fixed order, which the Hashtables in itemD do not, since Hashtable enumeration order is not
    /// defined. IndexOf gives 0, 1 or 2. Index 2 is the last, so stepping past it means going
    /// beyond Count.
    /// </summary>
    public static List<string> niveis = new List<string> {"facil", "medio", "dificil"};
    
    /// <summary>
    /// Two-level table keyed by theme, then level, holding one int[2] per pair. Only the first
    /// level of each theme starts at {0,0}; the other two start at {-1,-1}. Because the field is
    /// typed as the non-generic IDictionary, values come back as object and need two casts. For
    /// example, ((IDictionary)progress["quarto"])["medio"] as int[] gives {-1,-1}. A missing key
    /// makes these indexers return null, not throw. The arrays are shared references, so writing an
    /// element changes it for every reader.
    /// </summary>
    public static IDictionary progress = new Dictionary<string, IDictionary>() 
    {
        {"praca", new Dictionary<string, int[]>() { {"facil",new int[]{0,0}}, {"medio",new int[]{-1,-1}},  {"dificil",new int[]{-1,-1}} } },
        {"quarto", new Dictionary<string, int[]>() { {"facil",new int[]{0,0}}, {"medio",new int[]{-1,-1}},  {"dificil",new int[]{-1,-1}} } },
        {"shopping", new Dictionary<string, int[]>() { {"facil",new int[]{0,0}}, {"medio",new int[]{-1,-1}},  {"dificil",new int[]{-1,-1}} } },
        {"mercado", new Dictionary<string, int[]>() { {"facil",new int[]{0,0}}, {"medio",new int[]{-1,-1}},  {"dificil",new int[]{-1,-1}} } },
        {"departamento", new Dictionary<string, int[]>() { {"facil",new int[]{0,0}}, {"medio",new int[]{-1,-1}},  {"dificil",new int[]{-1,-1}} } }
    };

    /// <summary>
    /// Three-level Hashtable: theme, then level, then item key, then a string[2] of display texts.
    /// There are 5 themes by 3 levels by 17 items, giving 255 entries.
    /// ((string[])((Hashtable)((Hashtable)itemD["quarto"])["facil"])["bed"])[1] is "cama". Item
    /// keys repeat across tables, such as "videogame" in two quarto levels and in departamento, but
    /// must be unique within one table. A repeat there makes Add throw during static
    /// initialization, which leaves Est unusable with a TypeInitializationException. Enumerating a
    /// table yields its items in no defined order.
    /// </summary>
    public static Hashtable itemD = new Hashtable()
    {
        {"praca",new Hashtable()
            {
                {"facil", new Hashtable() 
                    {
                        {"airplane",new string[] {"Airplane",      "Avión"}},
                        {"bus",     new string[] {"Bus",           "Autobús"}},
                        {"car",     new string[] {"Car",           "Coche"}},
                        {"taxi",    new string[] {"Taxi",          "Taxi"}},
                        {"subway",  new string[] {"Subway",        "Metro"}},
                        {"train",   new string[] {"Train",         "Tren"}},
                        {"bycicle", new string[] {"Bycicle",       "Bicicleta"}},
                        {"skate",   new string[] {"Skateboard",    "Andar en skate"}},
                        {"rollerblading", new string[] {"Rollerblading", "Patinar"}},
                        {"dog", new string[] {"Dog", "Perro"}},
                        {"cat", new string[] {"Cat", "Gato"}},
                        {"turtle", new string[] {"Turtle", "Tortuga"}},
                        {"parrot", new string[] {"Parrot", "Loro"}},
                        {"news",    new string[] {"Newspaper", "Periódico"}},
                        {"newstand",new string[] {"Newsstand", "Quiosco"}},
                        {"magazine",new string[] {"Magazine",  "Revista"}},
                        {"comics",  new string[] {"Comic Books", "Cómic"}}
                    }
                },
                {"medio", new Hashtable() 
                    {
                        {"bakery",         new string[] {"Bakery",       "Panadería"}},
                        {"bench",          new string[] {"Bench",        "Banco"}},
                        {"boat", new string[] {"Boat",                   "Bote"}},
                        {"bread",          new string[] {"Loaf of bread", "Pan"}},
                        {"bush",           new string[] {"Bush",         "Arbusto"}},
                        {"grass",          new string[] {"Grass",        "Césped"}},
                        {"jetpack",        new string[] {"Jetpack",      "Mochila propulsora"}},
                        {"jumpingRope",    new string[] {"Jumping Rope", "Saltar la cuerda"}},
                        {"listening",      new string[] {"Listening",    "Escuchar música"}},
                        {"motocycle",      new string[] {"Motocycle",    "Motocicleta"}},
                        {"painting",       new string[] {"Painting",     "Pintura"}},
                        {"playing",        new string[] {"Playing",      "Jugar"}},
                        {"playingGuitar",  new string[] {"Playing Guitar", "Tocar guitarra"}},
                        {"reading",        new string[] {"Reading",      "Leer"}},
                        {"singing",        new string[] {"Singing",      "Cantar"}},
                        {"takingPictures", new string[] {"Taking Pictures", "Sacar fotos"}},
                        {"tree",           new string[] {"Tree",         "Árbol"}},
                    }
                },
                {"dificil",new Hashtable() 
                    {
                        {"amplifie",new string[] {"Amplifier",    "Amplificador"}},
                        {"rickshaw",new string[] {"Rickshaw",     "Rickshaw"}},
                        {"rat",     new string[] {"Rat",          "Rata"}},
                        {"astronaut",new string[] {"Astronaut",   "Astronauta"}},
                        {"surfer",   new string[] {"Surfer",      "Surfista"}},
                        {"guitar",   new string[] {"Guitar",      "Guitarra eléctrica"}},
                        {"ball",   new string[] {"Ball",        "Pelota"}},
                        {"hopscoth",   new string[] {"Hopscotch", "Rayuela"}},
                        {"beeHive",   new string[] {"Bee Hive", "Colmena"}},
                        {"bees",   new string[] {"Bees",        "Abeja"}},
                        {"kite",   new string[] {"Kite", "Barrilete"}},
                        {"flower",   new string[] {"Flower",    "Flor"}},
                        {"eating",   new string[] {"Eating",    "Comer"}},
                        {"popcorn",   new string[] {"Popcorn",  "Palomitas"}},
                        {"hotdog",   new string[] {"Hotdog",    "Perro caliente"}},
                        {"cave",   new string[] {"Cave",        "Caverna"}},
                        {"geiser",   new string[] {"Geiser",   "Géiser"}}
                    }
                }
            }
        },
        {"quarto",new Hashtable()
            {
                {"facil", new Hashtable() 
                    {
                        {"bed",new string[] {"bed",     "cama"}},
                        {"closet",new string[] {"closet",      "armario"}},
                        {"carpet",new string[] {"carpet",      "alfombra"}},
                        {"poster",new string[] {"posters",     "póster"}},
                        {"duvet",new string[] {"duvet",       "edredón"}},
                        {"shelf",new string[] {"shelf",    "estante"}},
                        {"pilow",new string[] {"pilow",    "almohadón"}},
                        {"matress",new string[] {"matress",   "colchón"}},
                        {"desk",new string[] {"desk",     "escritorio"}},
                        {"headboard",new string[] {"headboard", "cabecera"}},
                        {"drawer",new string[] {"drawer",    "cajón"}},
                        {"armchair",new string[] {"armchair",  "sillón"}},
                        {"chair",new string[] {"chair",    "silla"}},
                        {"tv",new string[] {"TV",       "TV"}},
                        {"pc",new string[] {"computer",       "computadora"}},
                        {"door",new string[] {"door",       "puerta"}},
                        {"videogame",new string[] {"video game console", "consola de videojuego"}}
                    }
                },
                {"medio", new Hashtable() 
                    {
                        {"window", new string[] {"window", "ventana"}},
                        {"curtains", new string[] {"curtains", "cortinas"}},
                        {"boardgame", new string[] {"board game", "juego de mesa"}},
                        {"puzzle", new string[] {"puzzle", "rompecabezas"}},
                        {"handheldgame", new string[] {"handheld video game", "videojuego portátil"}},
                        {"videogame", new string[] {"video game", "consola de videojuego"}},
                        {"dockingstation", new string[] {"docking station", "base de conexíon"}},
                        {"lamp", new string[] {"lamp", "lámpara"}},
                        {"headphone", new string[] {"headphone", "audífono"}},
                        {"ereader", new string[] {"e-reader", "libro eletrónico"}},
                        {"controler", new string[] {"controler", "control de videojuego"}},
                        {"tablet", new string[] {"tablet", "tableta"}},
                        {"airconditioner", new string[] {"air conditioner", "aire acondicionado"}},
                        {"camera", new string[] {"camera", "cámera"}},
                        {"spy", new string[] {"spy", "espía"}},
                        {"anteater", new string[] {"anteater", "oso hormiguero"}},
                        {"boomerang", new string[] {"boomerang", "búmeran"}}
                    }
                },
                {"dificil",new Hashtable() 
                    {
                        {"doorknob",new string[] {"door knob", "pomo"}},
                        {"pictureframe",new string[] {"picture frame", "marco"}},
                        {"lightswitch",new string[] {"light switch", "interruptor"}},
                        {"blurayplayer",new string[] {"blu-ray player", "aparato de blu-ray"}},
                        {"bluray",new string[] {"blu-ray", "blu-ray"}},
                        {"ants",new string[] {"ants", "hormiga"}},
                        {"leftover",new string[] {"leftover sandwich", "sandwich mordido"}},
                        {"plate",new string[] {"plate", "plato"}},
                        {"juice",new string[] {"juice", "zumo"}},
                        {"sneakers",new string[] {"sneakers", "zapatillas"}},
                        {"socks",new string[] {"socks", "medias"}},
                        {"tshirt",new string[] {"t-shirt", "camisetas"}},
                        {"dirtypants",new string[] {"dirty pants", "pantalones sucios"}},
                        {"motionsensor",new string[] {"motion sensor", "sensor de movimento"}},
                        {"smartphone",new string[] {"smartphone", "smart phone"}},
                        {"book",new string[] {"book", "libro"}},
                        {"platypus",new string[] {"platypus", "ornitorrinco"}}
                    }
                }
            }
        },
        { "shopping",new Hashtable()
            {
                {"facil", new Hashtable() 
                    {
                        {"shopper",new string[] {"shopper",     "comprador"}},
                        {"shoppingbag",new string[] {"shopping bag",      "bolsa de compras"}},
                        {"basket",new string[] {"basket",      "cesta"}},
                        {"purse",new string[] {"purse",     "billetera"}},
                        {"movietheater",new string[] {"movie theater",     "cine"}},
                        {"escalator",new string[] {"escalator",       "escalera mecánica"}},
                        {"giftshop",new string[] {"giftshop",       "tienda de regalos"}},
                        {"sleeping",new string[] {"sleeping",    "dormir"}},
                        {"talking",new string[] {"talking",    "hablar"}},
                        {"fighting",new string[] {"fighting",   "lucha"}},
                        {"eating",new string[] {"eating",     "comer"}},
                        {"reading",new string[] {"reading", "leer"}},
                        {"drinking",new string[] {"drinking",    "beber"}},
                        {"knight",new string[] {"knight",  "cabellero"}},
                        {"trashcan",new string[] {"trashcan",    "cubo de basura"}},
                        {"bench",new string[] {"bench",    "banco"}},
                        {"armadilo",new string[] {"armadilo",       "tatu"}}
                    }
                },
                {"medio", new Hashtable() 
                    {
                        {"trampoline", new string[] {"trampoline", "cama elastica"}},
                        {"icecream", new string[] {"icecream", "helado"}},
                        {"icepop", new string[] {"icepop", "helado de palito"}},
                        {"popcorn", new string[] {"popcorn", "palomitas"}},
                        {"flowers", new string[] {"flowers", "flores"}},
                        {"froginacage", new string[] {"frog in a cage", "sapo en una jaula"}},
                        {"movieposter", new string[] {"movie poster", "afiche de película"}},
                        {"display", new string[] {"display", "escaparte"}},
                        {"cannon", new string[] {"cannon", "cañón"}},
                        {"ballon", new string[] {"ballon", "globo"}},
                        {"dragon", new string[] {"dragon", "dragón"}},
                        {"dwarf", new string[] {"dwarf", "enano"}},
                        {"plant", new string[] {"plant", "planta"}},
                        {"cashier", new string[] {"cashier", "cajero"}},
                        {"gramophone", new string[] {"gramophone", "gramófono"}},
                        {"cleaner", new string[] {"cleaner", "limpiador"}},
                        {"security", new string[] {"security", "seguridad"}}
                    }
                },
                {"dificil",new Hashtable() 
                    {
                        {"creditcard", new string[] {"credit card", "tarjeta de credito"}},
                        {"money", new string[] {"money", "dinero"}},
                        {"receipt", new string[] {"receipt", "recibo"}},
                        {"chocolate", new string[] {"chocolate", "chocolate"}},
                        {"ticket", new string[] {"ticket", "entrada"}},
                        {"archer", new string[] {"archer", "arquero"}},
                        {"bow", new string[] {"bow", "arco"}},
                        {"arrow", new string[] {"arrow", "flecha"}},
                        {"ticketcounter", new string[] {"ticket counter", "taquilla"}},
                        {"redcarpet", new string[] {"red carpet", "alfombra roja"}},
                        {"3dglasses", new string[] {"3d glasses", "gafas 3d"}},
                        {"oscarstatuette", new string[] {"oscar statuette", "estatuilla del oscar"}},
                        {"toiletsign", new string[] {"toilet sign", "placa de servicios"}},
                        {"fireextinguisher", new string[] {"fire extinguisher", "extinguidor"}},
                        {"axe", new string[] {"axe", "hacha"}},
                        {"sword", new string[] {"sword", "espada"}},
                        {"watergun", new string[] {"water gun", "pistola de agua"}}
                    }
                }
            }
        },
        { "mercado",new Hashtable()
            {
                {"facil", new Hashtable() 
                    {
                        {"banjo",new string[] {"banjo",     "banjo"}},
                        {"ukelele",new string[] {"ukelele",      "ukelele"}},
                        {"harmonica",new string[] {"harmonica",      "armónica"}},
                        {"sax",new string[] {"sax",     "saxo"}},
                        {"rockingchair",new string[] {"rocking chair",     "mecedora"}},
                        {"hammer",new string[] {"hammer",       "martillo"}},
                        {"screwdriver",new string[] {"screwdriver",       "destornillador"}},
                        {"nails",new string[] {"nails",    "uñas"}},
                        {"records",new string[] {"records",    "discos"}},
                        {"cassetes",new string[] {"cassetes",   "cinta"}},
                        {"stereo",new string[] {"stereo",     "estéreo"}},
                        {"radio",new string[] {"radio", "radio"}},
                        {"walkman",new string[] {"walkman",    "walkman"}},
                        {"tvset",new string[] {"TV set",  "televisor de tubo"}},
                        {"telephone",new string[] {"telephone",    "teléfono de disco"}},
                        {"buying",new string[] {"buying",       "comprar"}},
                        {"selling",new string[] {"selling",       "vender"}}
                    }
                },
                {"medio", new Hashtable() 
                    {
                        {"glasses",new string[] {"glasses",     "gafas"}},
                        {"beaver",new string[] {"beaver",      "castor"}},
                        {"dam",new string[] {"dam",      "represa"}},
                        {"necklace",new string[] {"necklace",     "collar"}},
                        {"earrings",new string[] {"earrings",     "aros"}},
                        {"bracelet",new string[] {"bracelet",       "brazalete"}},
                        {"watch",new string[] {"watch",       "reloj"}},
                        {"tiara",new string[] {"tiara",    "tiara"}},
                        {"crown",new string[] {"crown",    "corona"}},
                        {"scepter",new string[] {"scepter",   "cetro"}},
                        {"badge",new string[] {"badge",     "distintivo"}},
                        {"crystals",new string[] {"crystals", "cristales"}},
                        {"rat",new string[] {"rat",    "rata"}},
                        {"ostridge",new string[] {"ostridge",   "avestruz"}},
                        {"camel",new string[] {"camel",     "camello"}},
                        {"rhino",new string[] {"rhino",     "rinoceronte"}},
                        {"robot",new string[] {"robot", "robot"}}
                    }
                },
                {"dificil",new Hashtable() 
                    {
                        {"doll",new string[] {"doll",        "muñeca"}},
                        {"ski",new string[] {"ski",          "esquí"}},
                        {"origami",new string[] {"origami",  "origami"}},
                        {"pepper",new string[] {"pepper",    "pimienta"}},
                        {"pan",new string[] {"pan",          "olla"}},
                        {"fryingpan",new string[] {"frying pan",    "sartén"}},
                        {"ladle",new string[] {"ladle",      "cucharón"}},
                        {"spoon",new string[] {"spoon",      "cuchara"}},
                        {"fork",new string[] {"fork",        "tenedor"}},
                        {"plate",new string[] {"plate",      "plato"}},
                        {"knife",new string[] {"knife",      "cuchillo"}},
                        {"microscope",new string[] {"microscope", "microscopio"}},
                        {"lamp",new string[] {"lamp",        "lámpara"}},
                        {"cup",new string[] {"cup",          "taza"}},
                        {"saucer",new string[] {"saucer",    "platillo"}},
                        {"possum",new string[] {"possum",    "comadreja"}},
                        {"stuffedcrow",new string[] {"stuffed crow", "cuervo embalsamado"}}
                    }
                }
            }
        },
        { "departamento",new Hashtable()
            {
                {"facil", new Hashtable() 
                    {
                        {"flipflops",new string[] {"flip flops",     "chancletas"}},
                        {"tennis",new string[] {"tennis",      "zapatillas"}},
                        {"sandals",new string[] {"sandals",      "sandalias"}},
                        {"shoes",new string[] {"shoes",     "zapatos"}},
                        {"boots",new string[] {"boots",     "botas"}},
                        {"highheels",new string[] {"high heels",       "tacones"}},
                        {"pillow",new string[] {"pillow",       "almohada"}},
                        {"rug",new string[] {"rug",       "alfombra"}},
                        {"towel",new string[] {"towel",    "toalla"}},
                        {"bathroommat",new string[] {"bathroom mat",   "alfombra de baño"}},
                        {"firetruck",new string[] {"firetruck",    "camión de bomberos"}},
                        {"puppet",new string[] {"puppet",    "marioneta"}},
                        {"playhouse",new string[] {"playhouse",   "casa de juegos"}},
                        {"spade",new string[] {"spade",     "pala"}},
                        {"pitchfork",new string[] {"pitch fork",     "tridente"}},
                        {"trimmer",new string[] {"trimmer",     "cortasetos"}},
                        {"pot",new string[] {"pot", "maceta"}}
                    }
                },
                {"medio", new Hashtable() 
                    {
                        {"tshirt",new string[] {"t-shirt",     "camiseta"}},
                        {"skirt",new string[] {"skirt",      "falda"}},
                        {"shirt",new string[] {"shirt",      "camisa"}},
                        {"socks",new string[] {"socks",     "calcetines"}},
                        {"pants",new string[] {"pants",     "pantalones"}},
                        {"dress",new string[] {"dress",       "vestido"}},
                        {"hat",new string[] {"hat",       "sombrero"}},
                        {"tie",new string[] {"tie",    "corbata"}},
                        {"pingpong",new string[] {"ping pong",    "ping pong"}},
                        {"teddybear",new string[] {"teddy bear",   "osito de peluche"}},
                        {"chemistryset",new string[] {"chemistry set",    "juego de química"}},
                        {"dollhouse",new string[] {"dollhouse",    "casa de muñecas"}},
                        {"truck",new string[] {"truck",   "camión"}},
                        {"rake",new string[] {"rake",     "rastrillo"}},
                        {"foosballtable",new string[] {"foosball table",     "metegol"}},
                        {"tractor",new string[] {"tractor", "tractor"}},
                        {"motorhome",new string[] {"motorhome",    "casa rodante"}}
                    }
                },
                {"dificil",new Hashtable() 
                    {
                        {"scarf",new string[] {"scarf",     "bufanda"}},
                        {"shorts",new string[] {"shorts",      "shorts"}},
                        {"underwear",new string[] {"underwear",      "ropa interior"}},
                        {"makeupkit",new string[] {"makeup kit",     "maquillaje"}},
                        {"lipstick",new string[] {"lipstick",     "lápiz labial"}},
                        {"hairbrush",new string[] {"hairbrush",       "cepillo de cabello"}},
                        {"curlingiron",new string[] {"curling iron",       "tenazas para el cabello"}},
                        {"eyelashcurler",new string[] {"eyelash curler",       "rizador de pestañas"}},
                        {"nailpolish",new string[] {"nail polish",    "esmalte de uñas"}},
                        {"marbles",new string[] {"marbles",    "bolitas"}},
                        {"videogame",new string[] {"video game",   "videojuego"}},
                        {"barbecuegrill",new string[] {"barbecue grill",    "parrilla"}},
                        {"caveman",new string[] {"caveman",   "hombre de las cavernas"}},
                        {"shaver",new string[] {"shaver",     "afeitadora"}},
                        {"kraken",new string[] {"kraken",     "pulpo gigante"}},
                        {"submarine",new string[] {"submarine", "submarino"}},
                        {"superhero",new string[] {"superhero", "súper héroe"}}
                    }
                }
            }
        }
    };
}
