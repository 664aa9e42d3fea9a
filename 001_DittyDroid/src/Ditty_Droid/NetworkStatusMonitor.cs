using System;
using Android.Content;

using Android.Net;
using Ditty.Common;
using Ditty.Common.Enums;

namespace Ditty_Droid
{
    /// <summary>
    /// Network status monitor.
    /// </summary>
    public class NetworkStatusMonitor : INetworkStatusMonitor
    {
        /// <summary>
        /// The _state.
        /// </summary>
        private NetworkState _state;

        /// <summary>
        /// The broadcast receiver.
        /// </summary>
        private NetworkStatusBroadcastReceiver _broadcastReceiver;

        /// <summary>
        /// Occurs when network status changed.
        /// </summary>
        public event EventHandler NetworkStatusChanged;

        /// <summary>
        /// Gets the state.
        /// </summary>
        /// <value>The state.</value>
        public NetworkState State
        {
            get 
            {
                UpdateNetworkStatus();
                return _state;
            }
        }

        public void UpdateNetworkStatus()
        {
            _state = NetworkState.Unknown;

            var connectivityManager = (ConnectivityManager)Android.App.Application.Context.GetSystemService(Android.Content.Context.ConnectivityService);
            var activeConnection = connectivityManager.ActiveNetworkInfo;

            if ((activeConnection != null) && activeConnection.IsConnectedOrConnecting)
                _state = activeConnection.Type == ConnectivityType.Wifi ? NetworkState.ConnectedWifi : NetworkState.ConnectedData;
            else
                _state = NetworkState.Disconnected;
        }

        /// <summary>
        /// Start monitoring.
        /// </summary>
        public void Start()
        {
            if (_broadcastReceiver != null)
            {
                throw new InvalidOperationException("Network status monitoring already active.");
            }

            _broadcastReceiver = new NetworkStatusBroadcastReceiver();
            _broadcastReceiver.ConnectionStatusChanged += OnNetworkStatusChanged;
            Android.App.Application.Context.RegisterReceiver(_broadcastReceiver,
                new IntentFilter("android.net.conn.CONNECTIVITY_CHANGE"));
        }

        /// <summary>
        /// On network status changed.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">E.</param>
        private void OnNetworkStatusChanged(object sender, EventArgs e)
        {
            var oldState = _state;
            UpdateNetworkStatus ();

            if (oldState != _state && NetworkStatusChanged != null)
            {
                NetworkStatusChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Stop monitoring.
        /// </summary>
        public void Stop()
        {
            if (_broadcastReceiver == null)
            {
                throw new InvalidOperationException("Network status monitoring not active.");
            }

            Android.App.Application.Context.UnregisterReceiver(_broadcastReceiver);
            _broadcastReceiver.ConnectionStatusChanged -= OnNetworkStatusChanged;
            _broadcastReceiver = null;
        }

        /// <summary>
        /// Adds the network status changed call back.
        /// </summary>
        /// <param name="callBack">Call back.</param>
        public void AddNetworkStatusChangedCallBack (EventHandler callBack)
        {
            if (callBack != null) 
            {
                NetworkStatusChanged += callBack;
            }
        }

        /// <summary>
        /// Removes the network status changed call back.
        /// </summary>
        /// <param name="callBack">Call back.</param>
        public void RemoveNetworkStatusChangedCallBack (EventHandler callBack)
        {
            if (callBack != null) 
            {
                NetworkStatusChanged -= callBack;
            }
        }
    }

    /// <summary>
    /// Network status broadcast receiver.
    /// </summary>
    [BroadcastReceiver]
    public class NetworkStatusBroadcastReceiver : BroadcastReceiver
    {
        /// <summary>
        /// Occurs when connection status changed.
        /// </summary>
        public event EventHandler ConnectionStatusChanged;

        /// <summary>
        /// Raises the receive event.
        /// </summary>
        /// <param name="context">Context.</param>
        /// <param name="intent">Intent.</param>
        public override void OnReceive(Context context, Intent intent)
        {
            if (ConnectionStatusChanged != null)
            {
                ConnectionStatusChanged(this, EventArgs.Empty);
            }
        }
    }
}
