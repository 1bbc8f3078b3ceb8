/*
 * Holds a fixed table of achievement definitions as a static array that other code can read
 * without an instance. Each entry is a Hashtable with the same five string keys, and its "type"
 * value groups the entries: theme entries name a theme in "tema", level entries put a difficulty
 * string there, and the remaining two carry a count in "numA" and leave "tema" empty.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// The MonoBehaviour itself adds no members or behavior; the data lives in the static field, so it
/// exists whether or not any instance is in a scene.
/// </summary>
public class Conquistas : MonoBehaviour
{
    /// <summary>
    /// Keys are plain strings, so any reader must use the exact spellings nome, sprite, type, numA
    /// and tema, and must cast values back from object: numA is a boxed int and the rest are
    /// strings. The "tema" values of theme entries match the strings Botao stores in Est.tema, and
    /// those of level entries match the Est.nivel strings facil, medio and dificil, with numA 0, 1
    /// and 2 following the order of btFacil, btMedio and btDificil. The field is public and not
    /// readonly, so any code can replace array slots or edit each Hashtable at runtime.
    /// </summary>
    public static Hashtable[] conquistas = new Hashtable[]
    {
        new Hashtable
        {
            {
                "nome",
                "Ache todos os dinossauros"
            },
            {
                "sprite",
                "dino"
            },
            {
                "type",
                "dino"
            },
            {
                "numA",
                15
            },
            {
                "tema",
                string.Empty
            }
        },
        new Hashtable
        {
            {
                "nome",
                "Ganhe em todos os níveis da Praça"
            },
            {
                "sprite",
                "praca"
            },
            {
                "type",
                "tema"
            },
            {
                "numA",
                0
            },
            {
                "tema",
                "praca"
            }
        },
        new Hashtable
        {
            {
                "nome",
                "Ganhe em todos os níveis da Loja de Departamentos"
            },
            {
                "sprite",
                "departamento"
            },
            {
                "type",
                "tema"
            },
            {
                "numA",
                0
            },
            {
                "tema",
                "departamento"
            }
        },
        new Hashtable
        {
            {
                "nome",
                "Ganhe em todos os níveis da Quarto"
            },
            {
                "sprite",
                "quarto"
            },
            {
                "type",
                "tema"
            },
            {
                "numA",
                0
            },
            {
                "tema",
                "quarto"
            }
        },
        new Hashtable
        {
            {
                "nome",
                "Ganhe em todos os níveis da Shopping"
            },
            {
                "sprite",
                "shopping"
            },
            {
                "type",
                "tema"
            },
            {
                "numA",
                0
            },
            {
                "tema",
                "shopping"
            }
        },
        new Hashtable
        {
            {
                "nome",
                "Ganhe em todos os níveis da Mercado"
            },
            {
                "sprite",
                "mercado"
            },
            {
                "type",
                "tema"
            },
            {
                "numA",
                0
            },
            {
                "tema",
                "mercado"
            }
        },
        new Hashtable
        {
            {
                "nome",
                "Ganhe o nível 1 em todos os temas"
            },
            {
                "sprite",
                "nivel_1"
            },
            {
                "type",
                "nivel"
            },
            {
                "numA",
                0
            },
            {
                "tema",
                "facil"
            }
        },
        new Hashtable
        {
            {
                "nome",
                "Ganhe o nível 2 em todos os temas"
            },
            {
                "sprite",
                "nivel_2"
            },
            {
                "type",
                "nivel"
            },
            {
                "numA",
                1
            },
            {
                "tema",
                "medio"
            }
        },
        new Hashtable
        {
            {
                "nome",
                "Ganhe o nível 3 em todos os temas"
            },
            {
                "sprite",
                "nivel_3"
            },
            {
                "type",
                "nivel"
            },
            {
                "numA",
                2
            },
            {
                "tema",
                "dificil"
            }
        },
        new Hashtable
        {
            {
                "nome",
                "Jogue 30 partidas"
            },
            {
                "sprite",
                "partidas"
            },
            {
                "type",
                "jogar"
            },
            {
                "numA",
                30
            },
            {
                "tema",
                string.Empty
            }
        }
    };
}
