// Stand-in for the SteamVR plug-in and runtime, which can't run here: no headset or controllers.
// The host holds and lets go of a device's buttons between frames (Segurar, Soltar).
using System.Collections.Generic;
using UnityEngine;

namespace Valve.VR
{
    public enum EVRButtonId
    {
        k_EButton_ApplicationMenu,
        k_EButton_Grip,
        k_EButton_Axis0,
        k_EButton_Axis1
    }
}

public class SteamVR_TrackedObject : Component
{
    public int index;
}

public static class SteamVR_Controller
{
    private static readonly Dictionary<int, Device> dispositivos = new Dictionary<int, Device>();

    public static class ButtonMask
    {
        public const ulong ApplicationMenu = 1ul << (int)Valve.VR.EVRButtonId.k_EButton_ApplicationMenu;
        public const ulong Grip = 1ul << (int)Valve.VR.EVRButtonId.k_EButton_Grip;
        public const ulong Touchpad = 1ul << (int)Valve.VR.EVRButtonId.k_EButton_Axis0;
        public const ulong Trigger = 1ul << (int)Valve.VR.EVRButtonId.k_EButton_Axis1;
    }

    public static Device Input(int deviceIndex)
    {
        Device dispositivo;
        if (!dispositivos.TryGetValue(deviceIndex, out dispositivo))
        {
            dispositivo = new Device();
            dispositivos[deviceIndex] = dispositivo;
        }
        return dispositivo;
    }

    internal static void FimDoQuadro()
    {
        foreach (Device dispositivo in dispositivos.Values)
        {
            dispositivo.anteriores = dispositivo.segurados;
        }
    }

    internal static void Limpar()
    {
        dispositivos.Clear();
    }

    public class Device
    {
        internal ulong segurados;
        internal ulong anteriores;

        public void Segurar(ulong buttonMask)
        {
            segurados |= buttonMask;
        }

        public void Soltar(ulong buttonMask)
        {
            segurados &= ~buttonMask;
        }

        public bool GetPress(ulong buttonMask)
        {
            return (segurados & buttonMask) != 0;
        }

        /// <summary>
        /// True only on the first frame the button is held.
        /// </summary>
        public bool GetPressDown(ulong buttonMask)
        {
            return (segurados & buttonMask) != 0 && (anteriores & buttonMask) == 0;
        }

        /// <summary>
        /// True only on the first frame after the button is let go.
        /// </summary>
        public bool GetPressUp(ulong buttonMask)
        {
            return (segurados & buttonMask) == 0 && (anteriores & buttonMask) != 0;
        }

        public bool GetPressDown(Valve.VR.EVRButtonId buttonId)
        {
            return GetPressDown(1ul << (int)buttonId);
        }
    }
}
