/*
 * Turns a semicolon-separated string of media paths or URLs into MediaFileInfo entries. For each
 * entry, GetList derives the file name, the extension and a thumbnail path in the same directory.
 * GetMediaType classifies the extension as image 1, video 2, audio 3 or other -1. Entry ids are
 * the positions 0, 1, 2 and so on in the split list.
 */
using System;
using System.Collections.Generic;

namespace ZalteVex.Model
{
    public static class MediaFileInfoHelper
    {
        /// <summary>
        /// 转换资源地址字符串为列表，用分号分隔
        /// </summary>
        /// <param name="mediaUrl"></param>
        /// <returns></returns>
        public static List<MediaFileInfo> GetList(string mediaUrl)
        {
            // Null or empty input yields an empty list, not null.
            if (string.IsNullOrEmpty(mediaUrl))
                return new List<MediaFileInfo>();
            List<MediaFileInfo> resultList = new List<MediaFileInfo>();
            // Empty pieces from doubled or trailing semicolons are dropped, so they take no id.
            string[] urlArr = mediaUrl.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
            if (urlArr != null && urlArr.Length > 0)
            {
                int t = 0;
                foreach (var url in urlArr)
                {
                    string szExt = System.IO.Path.GetExtension(url);//包括"."
                    string filenameWithoutEXT = System.IO.Path.GetFileNameWithoutExtension(url);
                    string fileName = System.IO.Path.GetFileName(url);
                    // Removing the file name leaves the directory with its trailing separator;
                    // "a/b/c.mp4" gives "a/b/".
                    string dir = url.Replace(fileName, "");//获取不带文件名的目录
                    // The thumbnail gets a "thumb_" prefix in the same directory; "a/b/c.png"
                    // gives "a/b/thumb_c.png".
                    string thumb = dir + "thumb_" + filenameWithoutEXT + szExt;
                    int fileType = GetMediaType(url);
                    // Videos get a .jpg thumbnail instead, so "a/b/c.mp4" gives "a/b/thumb_c.jpg".
                    if (fileType == 2) thumb = dir + "thumb_" + filenameWithoutEXT + ".jpg";
                    resultList.Add(new MediaFileInfo()
                    {
                        id=(t++).ToString(),
                        fileName =fileName ,
                        fileSuffix =szExt,
                        fileThumbUrl = thumb,
                        fileUrl =url,
                        fileType = fileType,
                    });
                }
            }
            return resultList;
        }

        //1为图片，2为视频，3为音频，-1为其他类型
        public static int GetMediaType(string media_url)
        {
            // Lower-cased so that ".JPG" matches; a path with no extension gives an empty
            // extension and falls through to -1.
            string extension = System.IO.Path.GetExtension(media_url).ToLower();
            if (extension == ".jpg" || extension == ".png" || extension == ".jpeg" || extension == ".gif" || extension == ".tif" || extension == ".bmp")
            {
                return 1;
            }
            else if (extension == ".mp4" || extension == ".avi" || extension == ".mov" || extension == ".mkv" || extension == ".mpeg" || extension == ".mpg" || extension == ".flv")
            {
                return 2;
            }
            else if (extension == ".mp3" || extension == ".wav" || extension == ".amr" || extension == ".wma" || extension == ".aac" || extension == ".flac")
            {
                return 3;
            }
            else
                return -1;
        }
    }
}
