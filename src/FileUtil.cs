/*
 * File system helpers. Two methods pick a non-clashing name for a new file or folder by appending
 * a counter in parentheses, and DirectoryCopy copies a directory tree recursively.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Yanma
{
    class FileUtil
    {
        // ファイルの重複回避
        public static String GetNewFileName(String strPath)
        {
            if (File.Exists(strPath))
            {
                FileInfo fi = new FileInfo(strPath);
                String temp = Path.GetFileNameWithoutExtension(fi.Name);
                // Removing the file name from the full path leaves the directory path with its
                // trailing separator.
                String tempDirectory = fi.FullName.Remove(fi.FullName.Length - fi.Name.Length);

                for (int i = 1; ; ++i)
                {
                    // Example: for an existing a.txt, the names a(1).txt, a(2).txt and so on are
                    // tried until one is free.
                    String newPath = tempDirectory + temp + "(" + i + ")" + fi.Extension;
                    if (File.Exists(newPath) == false)
                        return newPath;
                }
            }

            return strPath;
        }
        // フォルダの重複回避
        public static String GetNewFolderName(String strPath)
        {
            if (Directory.Exists(strPath))
            {
                for (int i = 1; ; ++i)
                {
                    // The counter goes after the whole path, so New folder becomes New folder(1).
                    String newPath = strPath + "(" + i + ")";
                    if (Directory.Exists(newPath) == false)
                        return newPath;
                }
            }

            return strPath;
        }

        public static void DirectoryCopy(String sourcePath, String destinationPath)
        {
            DirectoryInfo sourceDirectory = new DirectoryInfo(sourcePath);
            DirectoryInfo destinationDirectory = new DirectoryInfo(destinationPath);
            //コピー先のディレクトリがなければ作成する
            if (destinationDirectory.Exists == false)
            {
                destinationDirectory.Create();
                // 作成後の状態を読み直す（Monoは作成前の「存在しない」状態を覚えている）
                destinationDirectory.Refresh();
                // Attributes are copied only when the destination is newly created.
                destinationDirectory.Attributes = sourceDirectory.Attributes;
            }

            //ファイルのコピー
            foreach (FileInfo fileInfo in sourceDirectory.GetFiles())
            {
                //同じファイルが存在していたら、常に上書きする
                fileInfo.CopyTo(destinationDirectory.FullName + @"\" + fileInfo.Name, true);
            }

            //ディレクトリのコピー（再帰を使う）
            foreach (DirectoryInfo directoryInfo in sourceDirectory.GetDirectories())
            {
                // Subfolders are copied depth-first, and paths are joined with a backslash.
                DirectoryCopy(directoryInfo.FullName, destinationDirectory.FullName + @"\" + directoryInfo.Name);
            }
        }
    }
}
