/*
 * Moves the file named by the first argument to the second and prints which event reported the
 * outcome.
 */
#:project ../src
using System;
using System.Threading.Tasks;
using Ixnevia;

var done = new TaskCompletionSource<string>();
var utils = new FileUtils();
utils.onFileMoveComplete += d => done.TrySetResult("moved to " + d);
utils.onFileMoveError += m => done.TrySetResult("error: " + m);
utils.moveFile(args[0], args[1]);
// Waits until either handler fires.
Console.WriteLine(await done.Task);
