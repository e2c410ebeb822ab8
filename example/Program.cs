/*
 * Compiles the script file named by the first argument, prints each error at its one-based line
 * and column, and exits with 1 if there was any. Otherwise it turns every compiled entry into a
 * Command, prints its decoded text, runs the list on a VirtualCommandPlayer and prints the general
 * purpose registers that end non-zero.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Demuxer.GraphicStream;
using Muxer.BdcCompiler;

/// <summary>
/// Compiles the HDMV command script named on the command line, prints the decoded commands and
/// runs them on a virtual player.
/// </summary>
static class Program
{
    static int Main(string[] args)
    {
        string source = File.ReadAllText(args[0]);
        List<HDMVCompiler.CompileError> errors = new List<HDMVCompiler.CompileError>();
        HDMVCommand[] compiled = HDMVCompiler.Compile(source, errors);

        foreach (HDMVCompiler.CompileError error in errors)
        {
            // PosToLnCol gives a zero-based point with the line in X and the column in Y, hence
            // the +1 on both.
            Point lnCol = HDMVCompiler.PosToLnCol(source, error.position);
            Console.WriteLine("line {0}, column {1}: {2}", lnCol.X + 1, lnCol.Y + 1, error.message);
        }
        if (errors.Count > 0)
            return 1;

        List<Command> program = new List<Command>();
        foreach (HDMVCommand hdmvCommand in compiled)
        {
            // A null entry carries no command and is left out of the program.
            if (hdmvCommand == null)
                continue;
            Command command = new Command(hdmvCommand.CommandCode, hdmvCommand.DestinationArgument, hdmvCommand.SourceArgument);
            program.Add(command);
            Console.WriteLine(command);
        }

        VirtualCommandPlayer player = new VirtualCommandPlayer();
        player.Run(program.ToArray());
        // Scans GPR indices 0 to 4095; registers still holding 0 are not printed.
        for (int i = 0; i < 4096; i++)
        {
            if (player.RF.GetValueGPR(i) != 0)
                Console.WriteLine("GPR{0} = {1}", i, player.RF.GetValueGPR(i));
        }
        return 0;
    }
}
