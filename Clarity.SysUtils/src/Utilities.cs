/*
 * Static file, path and registry helpers: matching a file's extension against a list, granting a
 * well-known account full control of a file, computing the relative path between two locations,
 * and finding an installed program's folder by its display name. GetRelativePath relies on
 * getEquivalentUNC to rewrite a mapped-drive path as UNC when only one of its inputs is UNC. The
 * security and registry helpers report failure by logging or by returning an empty string, not by
 * throwing.
 */
namespace Clarity.SysUtils
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Security.AccessControl;
    using System.Security.Principal;

    public static class Utilities
    {
        /// <summary>
        /// Matches case-insensitively with leading dots stripped from both sides, so entries "txt"
        /// and ".TXT" both match "report.Txt". A name with no extension only matches an empty or
        /// all-dot entry.
        /// </summary>
        public static bool IsInValidFileTypes( string filename, IList<string> fileTypes, Action<string> log )
        {
            var fileExtension = Path.GetExtension( filename );

            for (var k = 0; k < fileTypes.Count; k++)
            {
                if (fileExtension.ToLower().TrimStart('.') ==
                    fileTypes[k].ToLower().TrimStart('.') )
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Adds an Allow FullControl rule for the SID alongside the file's existing rules and
        /// writes the ACL back. Any failure, including a SID type that needs a domain, is logged
        /// and not thrown.
        /// </summary>
        public static void MakeFileWritableBy( string filename, WellKnownSidType sid, Action<string> log )
        {
            try
            {
                var fileSecurity = File.GetAccessControl( filename );
                fileSecurity.AddAccessRule( new FileSystemAccessRule( new SecurityIdentifier( sid, null ), FileSystemRights.FullControl, AccessControlType.Allow ) );
                File.SetAccessControl( filename, fileSecurity );
            }
            catch (Exception exc)
            {
                log?.Invoke( $"Unable to set file security for: {filename} to include: {sid.ToString()} Details: {exc}" );
            }
        }

        /// <summary>
        /// Returns an empty string when no relative path can exist: a local drive against a UNC
        /// path, or different drive letters, roots or URI schemes. Null or empty inputs throw
        /// ArgumentNullException.
        /// </summary>
        public static string GetRelativePath( string fromPath, string toPath )
        {
            if (string.IsNullOrEmpty( fromPath ))
            {
                throw new ArgumentNullException( nameof(fromPath) );
            }

            if (string.IsNullOrEmpty( toPath ))
            {
                throw new ArgumentNullException( nameof(toPath) );
            }

            //  ensure UNCs are matched else Uri function will fail
            var fromUnc = fromPath;
            var toUnc = toPath;
            var fromUncFlag = fromPath.StartsWith( @"\\" );
            var toUncFlag = toPath.StartsWith( @"\\" );
            //  check if they are different path types
            if (fromUncFlag ^ toUncFlag)
            {
                //  convert one to the other
                if (!fromUncFlag)
                {
                    // Only a mapped network drive has a UNC form, because a local drive can never
                    // share a root with a UNC path.
                    var drive = new DriveInfo( Path.GetPathRoot( fromUnc ) );
                    if (drive.DriveType != DriveType.Network)
                    {
                        return string.Empty;
                    }

                    fromUnc = getEquivalentUNC( fromUnc );
                    fromUncFlag = true;
                }

                if (!toUncFlag)
                {
                    var drive = new DriveInfo( Path.GetPathRoot( toUnc ) );
                    if (drive.DriveType != DriveType.Network)
                    {
                        return string.Empty;
                    }

                    toUnc = getEquivalentUNC( toUnc );
                    toUncFlag = true;
                }
            }

            // both local paths must be on the same drive
            if (!fromUncFlag && !toUncFlag && fromUnc.Substring( 0, 1 ).ToUpper() != toUnc.Substring( 0, 1 ).ToUpper())
            {
                return string.Empty;
            }

            //  Ensure that roots are the same
            var fromRoot = Path.GetPathRoot( fromUnc );
            var toRoot = Path.GetPathRoot( toUnc );
            if (fromRoot.ToUpper() != toRoot.ToUpper())
            {
                return string.Empty;
            }

            // For file URIs, MakeRelativeUri gives escaped, slash-separated text. For example,
            // C:\a\b\ to C:\a\c\ yields ../c/, which the unescape and separator swap below turn
            // into ..\c\.
            var folderUri = new Uri( FileSystemUtils.AppendDirectorySeparatorChar( fromUnc ) );
            var fileUri = new Uri( FileSystemUtils.AppendDirectorySeparatorChar( toUnc ) );
            if (folderUri.Scheme != fileUri.Scheme)
            {
                return string.Empty;
            }

            var relativePath = Uri.UnescapeDataString( folderUri.MakeRelativeUri( fileUri ).ToString() );
            if (string.Equals( fileUri.Scheme, Uri.UriSchemeFile, StringComparison.OrdinalIgnoreCase ))
            {
                relativePath = relativePath.Replace( Path.AltDirectorySeparatorChar, Path.DirectorySeparatorChar );
            }

            return relativePath;
        }

        /// <summary>
        /// Returns the InstallLocation of the first subkey of HKLM's 64-bit Uninstall key whose
        /// DisplayName equals findKey, ignoring case. Matches without an InstallLocation are passed
        /// over, and a key that can't be opened or a search with no match gives an empty string.
        /// </summary>
        public static string SearchLocationsFromUninstallContainsDisplayName( string findKey )
        {
            Microsoft.Win32.RegistryKey key = null;

            try
            {
                key = Microsoft.Win32.RegistryKey.OpenBaseKey( Microsoft.Win32.RegistryHive.LocalMachine, Microsoft.Win32.RegistryView.Registry64 );
                key = key.OpenSubKey( @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\" );
            }
            catch
            {
                // ignored
            }

            if (key != null)
            {
                foreach (var subKeyName in key.GetSubKeyNames())
                {
                    // Errors on one subkey, such as a failed open or a non-string DisplayName
                    // failing the cast, are swallowed so that the remaining subkeys are still
                    // checked.
                    try
                    {
                        var subKey = key.OpenSubKey( subKeyName, false );
                        try
                        {
                            // ReSharper disable once PossibleNullReferenceException
                            var displayName = (string)subKey.GetValue( "DisplayName" );

                            if (displayName != null)
                            {
                                if (string.Compare( displayName, findKey, true ) == 0)
                                {
                                    var loc = subKey.GetValue( "InstallLocation" );
                                    if (loc != null)
                                    {
                                        return (string)loc;
                                    }
                                }
                            }
                        }
                        // ReSharper disable once EmptyGeneralCatchClause
                        catch
                        {
                        }
                    }

                    // ReSharper disable once EmptyGeneralCatchClause
                    catch
                    {
                    }
                }
            }

            return "";
        }

        /// <summary>
        /// Expects a path that starts with a drive letter and colon, and a non-network drive
        /// returns it unchanged. Otherwise GetConnection's string for the drive is joined to the
        /// rest of the path, so if it returns \\srv\share\, then Z:\dir\f.txt becomes
        /// \\srv\share\dir\f.txt.
        /// </summary>
        private static string getEquivalentUNC( string pathWithDrive )
        {
            var root = pathWithDrive.Substring( 0, 2 );
            var dir = pathWithDrive.Substring( 2 );
            var drive = new DriveInfo( root );
            if (drive.DriveType != DriveType.Network)
            {
                return pathWithDrive;
            }

            return Path.Combine( NativeMethods.GetConnection( root ).TrimEnd( '\\' ), dir.TrimStart( '\\' ) );
        }
    }
}
