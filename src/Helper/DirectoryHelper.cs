/*
 * Builds folder paths relative to the parent of the folder that holds the executing assembly. For
 * an assembly in X/bin, the database folder is X/DB and the quantity folder is X/DB/수량. Each
 * property recomputes its path and, for the file lists, scans the disk again on every read.
 * CheckRequired creates only the DB folder. The quantity getters rely on the 수량 tree and its
 * numbered discipline subfolders already existing, or Directory.GetDirectories and
 * Directory.GetFiles throw DirectoryNotFoundException.
 */
using ObbeLia.Model;
using System.IO;
using System.Reflection;

namespace ObbeLia.Helper
{
    public static class DirectoryHelper
    {
        public static string CurrentDirectory => Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

        public static string ParentDirectory => Directory.GetParent(CurrentDirectory).FullName;

        public static string DbDirectory { get => Path.Combine(ParentDirectory, "DB"); }
        public static string QtyDirectory { get => Path.Combine(DbDirectory, "수량");  }

        public static void CheckRequired()
        {
            if (!Directory.Exists(DbDirectory))
            {
                Directory.CreateDirectory(DbDirectory);
            }
        }

        public static string[] QtyDirectories
        {
            get
            {
                // Returns only the immediate subfolders of 수량, not deeper ones.
                return Directory.GetDirectories(QtyDirectory);
            }
        }

        public static string[] 토목Files {
            get
            {
                // The pattern matches .xls, .xlsx and other extensions that start with .xls, and
                // the search includes every nested subfolder.
                return Directory.GetFiles(Path.Combine(QtyDirectory, "01-토목"), "*.xls*", SearchOption.AllDirectories);
            }
        }

        public static string[] 건축Files
        {
            get
            {
                return Directory.GetFiles(Path.Combine(QtyDirectory, "02-건축"), "*.xls*", SearchOption.AllDirectories);
            }
        }

        public static string[] 기계Files
        {
            get
            {
                return Directory.GetFiles(Path.Combine(QtyDirectory, "03-기계"), "*.xls*", SearchOption.AllDirectories);
            }
        }

        public static string[] 전기Files
        {
            get
            {
                return Directory.GetFiles(Path.Combine(QtyDirectory, "04-전기"), "*.xls*", SearchOption.AllDirectories);
            }
        }

        public static string[] 계측Files
        {
            get
            {
                return Directory.GetFiles(Path.Combine(QtyDirectory, "05-계측"), "*.xls*", SearchOption.AllDirectories);
            }
        }
    }
}
