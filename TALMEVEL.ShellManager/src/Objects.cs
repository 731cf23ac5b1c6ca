/*
 * HandoverParams carries the command-line choices parsed by Main.getParamsFromArgs to Program and
 * the installer. RegistryUtilities copies a registry key with all its values and subkeys, and
 * renames one by copying it and then deleting the old tree.
 */
using TALMEVEL.Common.ShellManager;
using Microsoft.Win32;
using System;
using System.Security.AccessControl;

namespace TALMEVEL.ShellManager
{
    /// <summary>
    /// Any property not set by a switch keeps its default: false, null for NewVersion, and the
    /// enum's default for kindOfInstall.
    /// </summary>
    public class HandoverParams
    {
        public KindOfInstall kindOfInstall { get; set; }
        public bool All { get; set; }
        public bool ShellContextMenu { get; set; }
        public bool ShellIconOverlay { get; set; }

        public Version NewVersion { get; set; } = null;

        public bool Silent { get; set; }

        public bool SkipRestartExplorer { get; set; }
    }

    public class RegistryUtilities
    {
        /// <summary>
        /// Returns false if any step throws. When the key is missing, CopyKey returns false and the
        /// following DeleteSubKeyTree throws, so the result is false.
        /// </summary>
        public static bool RenameSubKey(RegistryKey parentKey,
                                 string subKeyName, string newSubKeyName)
        {
            try
            {
                CopyKey(parentKey, subKeyName, newSubKeyName);
                parentKey.DeleteSubKeyTree(subKeyName);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// destinationKey holds the opened existing key and sourcekey the newly created one; the
        /// copy runs from the first into the second. Returns false without creating anything when
        /// keyNameToCopy does not exist under parentKey.
        /// </summary>
        public static bool CopyKey(RegistryKey parentKey,
           string keyNameToCopy, string newKeyName)
        {
            RegistryKey destinationKey = parentKey.OpenSubKey(keyNameToCopy, true);

            if (destinationKey != null)
            {
                RegistryKey sourcekey = parentKey.CreateSubKey(newKeyName);

                //Recursively copy the source registry key to the destination
                RecurseCopyKey(destinationKey, sourcekey);
                return true;
            }
            return false;
        }


        /// <summary>
        /// Copies every value with its original kind, then recreates each subkey and recurses into
        /// it, so the whole subtree is copied depth first.
        /// </summary>
        private static void RecurseCopyKey(RegistryKey sourceKey, RegistryKey destinationKey)
        {
            //copy all the values
            foreach (string valueName in sourceKey.GetValueNames())
            {
                object objValue = sourceKey.GetValue(valueName);
                RegistryValueKind valKind = sourceKey.GetValueKind(valueName);
                destinationKey.SetValue(valueName, objValue, valKind);
            }

            //For Each subKey 
            //Create a new subKey on destinationKey 
            //Call RecurseCopyKey recursively
            foreach (string sourceSubKeyName in sourceKey.GetSubKeyNames())
            {
                RegistryKey sourceSubKey = sourceKey.OpenSubKey(sourceSubKeyName, RegistryKeyPermissionCheck.ReadWriteSubTree, RegistryRights.QueryValues | RegistryRights.CreateSubKey | RegistryRights.EnumerateSubKeys);
                RegistryKey destSubKey = destinationKey.CreateSubKey(sourceSubKeyName);
                RecurseCopyKey(sourceSubKey, destSubKey);
            }
        }
    }
}
