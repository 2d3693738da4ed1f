using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LoginTests : Escena
{
    [Fact]
    public void LoginConCuentaCargaRegistroYMuestraMenu()
    {
        IniciarServidor();
        Crear<DataManager>();
        LenguajeScript menu = Crear<LenguajeScript>();
        GameSeleccionJuegoScript seleccion = Crear<GameSeleccionJuegoScript>();
        LoginUnity login = Crear<LoginUnity>(preparar: l => { l.Canvas = seleccion.Canvas; l.Canvaslogin = seleccion.Canvaslogin; });
        seleccion.Canvas.SetActive(false);
        Frames(1);
        login.txtUsuario.text = "kenji";
        login.txtContraseña.text = "sensei";
        seleccion.InitGamePlay();
        Assert.Equal(LenguajeScript.TXTC, login.txtMensaje.text);
        Esperar(() => GameManagerTiendaScript.DINERO == 300);
        Assert.Equal("cliente", LoginUnity.rolUsuario);
        Assert.Equal(2, LoginUnity.idUsuario);
        Assert.True(seleccion.Canvas.activeSelf);
        Assert.False(seleccion.Canvaslogin.activeSelf);
        Assert.Equal("NinjaPlatformerScene2", DataManager.instance.datos[5]);
        Frames(1);
        Assert.True(seleccion.BtnCargarPartida.interactable);
    }
}
