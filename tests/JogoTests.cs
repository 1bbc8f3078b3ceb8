using UnityEngine;
using Xunit;

// The engine stand-in keeps its state in statics, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JogoTests
{
    [Fact]
    public void DinossauroDa300PontosEMarcaONivel()
    {
        GameObject dino = new GameObject("dinossaur");
        Main main = new GameObject("main", typeof(Main)).GetComponent<Main>();
        Est.tema = "quarto";
        Est.nivel = "medio";
        Est.pontos = 0;

        Assert.True(main.Achou(dino.transform));

        Assert.Equal(300f, Est.pontos);
        Assert.Equal("000010000000000", PlayerPrefs.GetString("dinos"));
    }
}
