/*
 * Stops non-owners from opening a tombstone: Awake applies the Harmony patches, and the prefix on
 * TombStone.Interact shows a centered message and cancels the interaction for them.
 */
using BepInEx;
using HarmonyLib;
using UnityEngine;

namespace TombstoneSecure
{
    [BepInPlugin("modmaker.valheimMod", "TombstoneSecure", "1.0.0")]
    [BepInProcess("valheim.exe")]
    public class ValheimModTaste : BaseUnityPlugin
    {
        private readonly Harmony harmony = new Harmony("modmaker.valheimMod");

        private void Awake()
        {
            // Attaches every Harmony patch class in this assembly, including the tombstone prefix.
            harmony.PatchAll();
        }

        [HarmonyPatch(typeof(TombStone), "Interact")]
        class Tombstone_Patch
        {
            static bool Prefix(TombStone __instance)
            {
                Debug.Log("iniciando debug.");
                if (!__instance.IsOwner())
                {
                    Debug.Log("Jogador: ele não é");
                    Player.m_localPlayer.Message(MessageHud.MessageType.Center, "Esses itens não pertencem a você");
                    // Returning false makes Harmony skip the original Interact, so the items stay
                    // inside.
                    return false;
                }

                return true;
            }
        }
    }
}
