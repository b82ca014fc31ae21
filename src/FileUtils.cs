/*
 * Queues the move as a thread-pool work item, so moveFile returns at once and the handlers of
 * either event run on a pool thread rather than on the caller's thread.
 */
using System;
using System.IO;
using System.Threading;

namespace Ixnevia
{
	public class FileUtils
	{
		public event Action<System.Object> onFileMoveError;
		public event Action<System.Object> onFileMoveComplete;

		public FileUtils()
		{
		}

		public void moveFile(string source, string destination) {
			ThreadPool.QueueUserWorkItem((object objStateInfo) => {
				try {
					DeleteFileIfExists(destination);
					File.Move(source, destination);
					if (onFileMoveComplete != null) {
						onFileMoveComplete(destination);
					}
				} catch (System.Exception e) {
					if (onFileMoveError != null) {
						onFileMoveError(e.Message);
					}
				}

			});
		}

		private void DeleteFileIfExists(string file)
		{
			try
			{
				// Errors here are swallowed, so a failed delete only shows up later as the
				// File.Move failure reported through onFileMoveError.
				File.Delete(file);
			}
			catch (System.Exception) {
			}
		}
	}
}
