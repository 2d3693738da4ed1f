// Stand-ins for two Unity plugins: the Google Mobile Ads plugin (an ad loads when it has an ad unit id and
// fails with a message when the id is empty; Show opens and closes it) and the Standard Assets joystick
// (the host sets the axes that GetAxis reads).
using System;
using System.Collections.Generic;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public enum AdSize { SmartBanner }

    public enum AdPosition { Top }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message;
    }

    public class Reward : EventArgs
    {
        public string Type;
        public double Amount;
    }

    public abstract class Anuncio
    {
        public event EventHandler<EventArgs> OnAdLoaded, OnAdOpening, OnAdClosed;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        protected string adUnitId;
        bool cargado;

        /// <summary>
        /// Loading finishes inside the call and raises OnAdLoaded or OnAdFailedToLoad before LoadAd
        /// returns; the real plugin reports it later, once the network answers.
        /// </summary>
        protected void Cargar()
        {
            cargado = !string.IsNullOrEmpty(adUnitId);
            if (cargado)
            {
                OnAdLoaded?.Invoke(this, EventArgs.Empty);
            }
            else
            {
                OnAdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = "No ad unit id" });
            }
        }

        public bool IsLoaded() => cargado;

        protected void Mostrar(Action mientras)
        {
            if (!cargado)
            {
                return;
            }
            cargado = false;
            OnAdOpening?.Invoke(this, EventArgs.Empty);
            mientras();
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }

        public void Destroy() => cargado = false;
    }

    public class BannerView : Anuncio
    {
        public bool visible;
        public BannerView(string adUnitId, AdSize size, AdPosition position) => this.adUnitId = adUnitId;

        public void LoadAd(AdRequest request)
        {
            Cargar();
            visible = IsLoaded();
        }

        public void Hide() => visible = false;
        public void Show() => visible = true;
    }

    public class InterstitialAd : Anuncio
    {
        public InterstitialAd(string adUnitId) => this.adUnitId = adUnitId;
        public void LoadAd(AdRequest request) => Cargar();
        public void Show() => Mostrar(() => { });
    }

    public class RewardBasedVideoAd : Anuncio
    {
        public static readonly RewardBasedVideoAd Instance = new RewardBasedVideoAd();
        public event EventHandler<Reward> OnAdRewarded;

        public void LoadAd(AdRequest request, string adUnitId)
        {
            this.adUnitId = adUnitId;
            Cargar();
        }

        /// <summary>
        /// The reward is fixed at 1 coins, where the real plugin gives what the ad unit is set up
        /// to pay.
        /// </summary>
        public void Show() => Mostrar(() => OnAdRewarded?.Invoke(this, new Reward { Type = "coins", Amount = 1 }));
    }
}

namespace UnitySampleAssets.CrossPlatformInput
{
    public static class CrossPlatformInputManager
    {
        static readonly Dictionary<string, float> ejes = new Dictionary<string, float>();
        public static float GetAxis(string nombre) => ejes.TryGetValue(nombre, out float v) ? v : 0f;
        public static void SetAxis(string nombre, float valor) => ejes[nombre] = valor;
    }
}
