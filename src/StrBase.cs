/*
 * Gives static string helpers for paths and search matching. isEqual picks wildcard or
 * regular-expression matching from the shared Program.options, and both matchers first reject
 * files whose lowercased extension, taken by justEx, is absent from the Program set for the chosen
 * file type. The other helpers split backslash paths into depth, name, extension and parent,
 * normalise drive paths, test whether a folder can be listed and format byte counts.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace WindowsApplication2
{
    public static class StrBase
    {
        /// <summary>
        /// ePath içindeki \ sayısını bulur.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static int FDepth(string path)
        {
            int d = 0;
            // For C:\a\b.txt the count is 2, and a drive root such as C:\ counts 1.
            for (int i = 0; i < path.Length; i++)
                if (path[i] == '\\')
                    d++;
            return d;
        }

        /// <summary>
        /// dosya mı yoksa klasör mü olduğunu tespit eder.
        /// dosya ise uzantısını döner.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string FileOrFolder(string path)
        {
            // Only the first character decides: a path starting with Program.FOLDERSYMBOL is a
            // folder, anything else a file; an empty string throws.
            if (path[0].ToString() != Program.FOLDERSYMBOL)
            {
                string ex = "";
                // The backward scan takes the text after the last dot, so song.Mp3 gives "Mp3
                // File" and a.tar.gz gives "gz File"; with no dot the result is " File".
                for (int i = path.Length - 1; i > 0; i--)
                    if (path[i] == '.')
                    {
                        ex = path.Substring(i + 1);
                        break;
                    }
                return ex + " File";
            }
            return "Folder";

        }

        public static string FormalPath(string path)
        {
            // When the sixth character is a colon the first four characters are dropped, bringing
            // the drive letter to the front: abcdE:\x becomes E:\x.
            if (path.Length > 5 && path[5] == ':')
            {
                path = path.Substring(4);
            }

            string formalpath = "";
            formalpath += path[0].ToString().ToUpper();// sürücüyü büyük harf yaptık.

            // A backslash at index 2 means the colon is already present, so c:\dir becomes C:\dir;
            // otherwise colon and backslash are supplied, so c and c: both become C:\.
            if (path.Length>2 && path[2] == '\\')
            {
                formalpath += path.Substring(1);
            }   
            else
            {
                formalpath += ":\\";
                if(path.Length > 3)
                    formalpath += path.Substring(3);
            }
            return formalpath;
        }

        /// <summary>
        /// String ifadelerini karşılaştırır.
        /// string a (fName) ile string b(filter) arasında uyum olup olmadığını belirler.
        /// </summary>
        /// <param name="fName">karşılaştırılacak stringlerden bir tanesi(dosya ismi)</param>
        /// <param name="filter">karşılaştırılacak stringlerden bir tanesi(kullanıcı arama dizgisi)</param>
        /// <returns>a ile b nin uyumlu olup olmadığını döner!</returns>      
        public static bool isEqual(string fName, string filter, bool isFolder)
        {
            // The mode comes from the shared Program.options, not the arguments, so the same call
            // switches between wildcard and regex matching when the options change.
            if (Program.options.use == SearchOptions.Use.Wildcards)
                return WildCardSearch(fName, filter, isFolder);
            return RegularSearch(fName, filter, isFolder);


        }

        private static bool RegularSearch(string fName, string filter, bool isFolder)
        {
            // Folders skip the type filter, and files are not filtered either when the type is
            // all.
            if (!isFolder)
            {
                string ex = StrBase.justEx(fName, isFolder);
                ex=ex.ToLower();
                    
                // Each loop keeps the name only if the lowercased extension equals an entry, so
                // the sets must hold lowercase extensions without the dot; an empty set runs no
                // iterations and rejects nothing.
                if (Program.options.FT == SearchOptions.FileType.music)
                {
                    for (int i = 0; i < Program.musicSet.Length; i++)
                    {
                        if (ex == Program.musicSet[i])
                            break;
                        else if (i == Program.musicSet.Length - 1)
                            return false;
                    }
                }
                else if (Program.options.FT == SearchOptions.FileType.picture)
                {
                    for (int i = 0; i < Program.pictureSet.Length; i++)
                    {
                        if (ex == Program.pictureSet[i])
                            break;
                        else if (i == Program.pictureSet.Length - 1)
                            return false;
                    }
                }
                else if (Program.options.FT == SearchOptions.FileType.video)
                {
                    for (int i = 0; i < Program.videoSet.Length; i++)
                    {
                        if (ex == Program.videoSet[i])
                            break;
                        else if (i == Program.videoSet.Length - 1)
                            return false;
                    }
                }
                else if (Program.options.FT == SearchOptions.FileType.custom)
                {
                    for (int i = 0; i < Program.customSet.Length; i++)
                    {
                        if (ex == Program.customSet[i])
                            break;
                        else if (i == Program.customSet.Length - 1)
                            return false;
                    }
                }
            }

            // IsMatch is unanchored, so the pattern may match anywhere in the name; an invalid
            // pattern throws ArgumentException.
            return Regex.IsMatch(fName, filter);
        }

        private static bool WildCardSearch(string fName, string filter, bool isFolder)
        {
            #region var
            int i = 0, f = 0, fNLen, fFLen, lastStarF = 0, retryI = 0;
            #endregion
            string ex = StrBase.justEx(fName, isFolder);
            #region Dosya Uygunluğu
            // Same extension check as RegularSearch; type all lets every file through.
            if (!isFolder)
            {
                ex=ex.ToLower();
                if (Program.options.FT == SearchOptions.FileType.music)
                {
                    
                    for (int j = 0; j < Program.musicSet.Length; j++)
                    {
                        if (ex == Program.musicSet[j])
                            break;
                        else if (j == Program.musicSet.Length-1)
                            return false;
                    }
                }
                else if (Program.options.FT == SearchOptions.FileType.picture)
                {
                    for (int j = 0; j < Program.pictureSet.Length; j++)
                    {
                        if (ex == Program.pictureSet[j])
                            break;
                        else if (j == Program.pictureSet.Length-1)
                            return false;
                    }
                }
                else if (Program.options.FT == SearchOptions.FileType.video)
                {
                    for (int j = 0; j < Program.videoSet.Length; j++)
                    {
                        if (ex == Program.videoSet[j])
                            break;
                        else if (j == Program.videoSet.Length-1)
                            return false;
                    }
                }
                else if (Program.options.FT == SearchOptions.FileType.custom)
                {
                    for (int j = 0; j < Program.customSet.Length; j++)
                    {
                        if (ex == Program.customSet[j])
                            break;
                        else if (j == Program.customSet.Length-1)
                            return false;
                    }
                }
            } 
            #endregion
            // A folder given *.* is not accepted here and goes on to the general matcher, where it
            // needs a dot in its name.
            if (filter == "*" || (filter == "*.*" && !isFolder)) // dikkat ettiysen filtre sonu * larda ve başında geri dönüyoruz
                return true;
            #region filter düzleltme
            // After this block the filter always begins and ends with '*' and spaces act as '*',
            // so it matches a substring: foo bar becomes *foo*bar* and accepts myfoo_bar.txt.
            if (filter[0] != '*')
                filter = filter.Insert(0, "*");
            if (filter[filter.Length - 1] != '*')
                filter = filter.Insert(filter.Length, "*");
            filter = filter.Replace(' ', '*').Replace("**", "*");
            #endregion
            // Both strings get '@' as a common end marker before the lengths are taken, so fNLen
            // and fFLen include it.
            fName += '@';
            filter += '@';
            fNLen = fName.Length;
            fFLen = filter.Length;
            if (!Program.options.caseSensitive)
            {
                fName = fName.ToLower();
                filter = filter.ToLower();
            }
            // Example: filter a?c on xabdabc becomes *a?c*@; a is found at 1, ? takes b, c fails
            // against d, so the search restarts at 2, finds a at 4, ? takes b, c matches, and the
            // final '*' accepts.
            while (i < fNLen && f < fFLen) // biri bitene kadar
            {
                if (filter[f] == '*')
                {// '*' ise dizinin ilerisine bak
                    lastStarF = f;
                    f++;// * işleminini didik et
                    // The search starts at f, so a '*' or '?' directly at f gives an empty piece.
                    int starInd = filter.IndexOf('*', f);//ilerisindeki * ı ara
                    int qMarkInd = filter.IndexOf('?', f);// ? ı ara
                    // Because the filter always ends in '*', reaching its last '*' means every
                    // earlier piece was found, so the rest of the name is accepted.
                    if (starInd == -1)
                        return true;
                    // Ind is the nearer of the next '*' and '?'; starInd cannot be -1 here because
                    // that case already returned.
                    int Ind = (starInd == -1) ? qMarkInd : ((qMarkInd == -1) ? starInd : (starInd < qMarkInd ? starInd : qMarkInd)); //uygun olanı al
                    while (i < fNLen)
                    {
                        // The piece between the current position and the next wildcard is searched
                        // for from i onwards.
                        string part = filter.Substring(f, Ind - f);
                        // Finding the piece moves i past it and f onto the following wildcard, and
                        // sets retryI one past its start; not finding it after i rejects the name.
                        // The loop body runs at most once and is skipped when i is already at the
                        // end.
                        int ti = fName.IndexOf(part, i);
                        if (ti >= 0)
                        {
                            i = ti + part.Length;
                            retryI = ti + 1;
                            f += part.Length;
                            break;
                        }
                        else
                        {
                            return false; //dizi sonuna geldiyse kabul edilemez
                        }
                    }
                }
                else if (filter[f] == '?')
                {
                    // '?' consumes exactly one name character, which may be the '@' marker.
                    i++;
                    f++;
                }
                else if (fName[i] == filter[f])
                {
                    i++;
                    f++;
                    // Literals are only reached just after a '?', because pieces following a '*'
                    // are consumed by IndexOf.
                    if (i == fNLen || f == fFLen) // eşitlik olacak ise dizgilerden biri bittiğinde kesin bunlar bitmiş demektir.
                        return true;
                }
                else
                {
                    // A mismatch tries the piece after the last '*' again one place further on.
                    f = lastStarF;
                    i = retryI;
                }
                // Running out of one string while the other remains rejects: filter ab? fails on
                // ab, because ? eats the '@' and the filter still has *@ left.
                if ((i >= fNLen && f < fFLen) || (i < fNLen && f >= fFLen)) // dizgilerden biri sona gelmiş kesin eşitlik yok demekirl.
                    return false;
            }

            // Reached only when a '?' steps past the last character of both strings together.
            return true;
        }

        /// <summary>
        /// bir path in sonundaki dosya veya klasör ismini döner.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string justFName(string path)
        {
            // A three-character path is taken as a drive root, so C:\ gives C; otherwise the text
            // after the last backslash is returned, so C:\a\b.txt gives b.txt.
            if (path.Length == 3)
                return path.Substring(0, 1);
            int i = path.Length - 1;
            for (; i > 0; i--)
            {
                if (path[i] == '\\')
                    break;
            }
            return path.Substring(i + 1);
        }

        public static string justEx(string fName, bool isFolder)
        {
            if(!isFolder)
            {
                // The text after the last dot keeps its case, so photo.JPG gives JPG; the matchers
                // lowercase it themselves.
                int i = fName.Length - 1;
                for (; i > 0; i--)
                {
                    if (fName[i] == '.')
                        break;
                }
                return fName.Substring(i + 1);
            }
            return "Folder";       
        }

        public static string noEx(string fName)
        {
            // Cuts before the last dot: a.tar.gz gives a.tar.
            int i = fName.Length - 1;
            for (; i > 0; i--)
            {
                if (fName[i] == '.')
                    break;
            }
            return fName.Substring(0, i);
        }

        public static string upperFolder(string path)
        {
            // Cuts at the last backslash and restores the root backslash when only a drive
            // remains: C:\a\b gives C:\a, C:\a gives C:\ and C:\ stays C:\.
            int i = path.Length - 1;
            for (; i > 0; i--)
            {
                if (path[i] == '\\')
                {
                    path = path.Substring(0, i);
                    break;
                }
            }
            if (path.Length == 2)
                path += "\\";
            return path;
        }

        public static bool canSearch(string folder)
        {
            try
            {
                // The listing only probes access; any exception, such as a missing folder or
                // denied access, yields false, and the full subfolder array is built before being
                // discarded.
                Directory.GetDirectories(folder);
                return true;
            }
            catch
            {
                return false;
            }
            
        }


        public static string GetStrSize(long size)
        {
            // Units step by 1024 and division truncates, so 1536 gives 1 KB and 5368709120 gives 5
            // GB; a negative size falls into the Byte case.
            if(size<1024)
                return size.ToString()+" Byte";

            if(size>=1024 && size<(1024*1024))
            {
                long s=size/1024;
                return s.ToString()+" KB";
            }

            // 1024*1024*1024 is 1073741824, which still fits in an int, so these constants do not
            // overflow.
            if(size>= (1024*1024) && size<(1024*1024*1024))
            {
                long s=size/(1024*1024);
                return s.ToString()+" MB";
            }

            long s2=size/(1024*1024*1024);
            return s2.ToString()+" GB";
        }
    }
}
