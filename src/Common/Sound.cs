using System;
using System.IO;
using System.Media;

namespace CalmeVik.GBMMS.Common
{
    /// <summary>
    /// 播放方式（取 Win32 PlaySound 的同名标志值）
    /// </summary>
    [Flags]
    public enum PlaySoundFlags
    {
        /// <summary>
        /// 异步播放：开始播放即返回
        /// </summary>
        SND_ASYNC = 0x0001,
        /// <summary>
        /// 参数是文件名
        /// </summary>
        SND_FILENAME = 0x00020000
    }

    /// <summary>
    /// 播放 wav 文件
    /// </summary>
    public static class Sound
    {
        /// <summary>
        /// 播放 wav 文件；和 PlaySound 一样不抛出异常，播放不了时返回 false
        /// </summary>
        /// <param name="fileName">wav 文件路径（可以用 \ 分隔）</param>
        /// <param name="flags">SND_ASYNC 时异步播放</param>
        public static bool Play(string fileName, PlaySoundFlags flags)
        {
            try
            {
                string path = fileName.Replace('\\', Path.DirectorySeparatorChar);
                //Mono 异步播放不存在的文件时在线程池里抛出异常，会结束整个程序，所以先检查
                if (!File.Exists(path))
                {
                    return false;
                }
                SoundPlayer player = new SoundPlayer(path);
                if ((flags & PlaySoundFlags.SND_ASYNC) == PlaySoundFlags.SND_ASYNC)
                {
                    player.Play();
                }
                else
                {
                    player.PlaySync();
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
