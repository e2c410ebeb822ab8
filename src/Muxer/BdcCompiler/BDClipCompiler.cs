using System;
using System.Collections.Generic;
using System.Text;

namespace Muxer.BdcCompiler
{
	#region helpers
	internal static class SourceToTokensParser
	{
		private static void AddToken(string source, int startIndex, int length, int LineNumber, int LineStartPosition,
			List<LineTokens> tokensList, LineTokens tokens, ref bool canBeLabel, List<HDMVCompiler.CompileError> errors,
			Dictionary<string, int> labels)
		{
			// The position is converted once, and the result's X and Y are stored with whichever
			// token is made.
			var ret = HDMVCompiler.PosToLnCol(source, startIndex);

			// While in label mode, a token ending in ':' is a label. The first other token becomes
			// the command and ends label mode, and later tokens on the line are arguments.
			if (canBeLabel)
			{
				if (source[startIndex + length - 1] == ':')
				{
					var s = source.Substring(startIndex, length - 1);
					var su = s.ToUpper();

					if (HDMVCompiler.KeyWords.IsNumber(s))
						errors.Add(new HDMVCompiler.CompileError(String.Format(HDMVCompiler.CompileError.ceNumberAsLabel, s), startIndex));
					else
					{
						int OtherPos;

						// Duplicates are matched case-insensitively through the upper-cased key.
						// The error is added only if the earlier entry's GetLabel finds s, and the
						// label is still appended below.
						if (labels.TryGetValue(su, out OtherPos))
						{
							var sec = tokensList[OtherPos].GetLabel(s);

							if (sec != null)
								errors.Add(new HDMVCompiler.CompileError(String.Format(
									HDMVCompiler.CompileError.ceRepeatingLabels,
									s,
									sec.Line + 1,
									sec.Column + 1), startIndex));
						}
						else
						{
							labels.Add(su, LineNumber);
						}
					}
					tokens.Labels.Add(new StringToken(s, ret.X, ret.Y, startIndex));
				}
				else
				{
					tokens.Command = new StringToken(source.Substring(startIndex, length), ret.X, ret.Y, startIndex);

					canBeLabel = false;
				}
			}
			else
			{
				tokens.Arguments.Add(new StringToken(source.Substring(startIndex, length), ret.X, ret.Y, startIndex));
			}
		}

		internal static string TokensToString(LineTokens[] tokens)
		{
			var ret = new StringBuilder();

			foreach (var t in tokens)
				ret.AppendLine(t.ToString());

			// Strips the newline left by the last AppendLine.
			return ret.ToString().TrimEnd('\r', '\n', ' ');
		}

		/// <summary>
		/// Performs compiler first pass - makes StringTokens
		/// </summary>
		internal static LineTokens[] Parse(string value, List<HDMVCompiler.CompileError> errors, out Dictionary<string, int> labels)
		{
			labels = new Dictionary<string, int>();
			var tokensList = new List<LineTokens>();

			var primeTokens = new LineTokens();
			tokensList.Add(primeTokens);

			int startPos = 0;
			int pos = 0;
			int lines = 0;
			int lineStart = 0;
			bool canBeLabel = true;

			// The loop body advances pos itself; every case leaves pos on the next position to
			// examine.
			for (pos = 0; pos < value.Length; )
			{
				switch (value[pos])
				{
					case '/':
						if (pos < value.Length - 1)
						{
							switch (value[pos + 1])
							{
								case '/':
									// Any token in progress is flushed before the comment is
									// skipped.
									if (pos != startPos)
									{
										AddToken(value, startPos, pos - startPos, lines, lineStart,
											tokensList, primeTokens, ref canBeLabel, errors, labels);
										startPos = pos;//new token
										canBeLabel = false;
									}
									if (pos < value.Length - 2)
									{
										// For "a // x\nb" pos lands one before '\n', so the pos++
										// below puts it on '\n' and the newline case ends the
										// line.
										pos = value.IndexOf('\n', pos + 2);
										if (pos == -1)
											pos = value.Length - 1;
										else
											pos--;
									}
									else
										pos = value.Length - 1;
									pos++;
									startPos = pos;
									break;
								case '*':
									if (pos != startPos)
									{
										AddToken(value, startPos, pos - startPos, lines, lineStart,
											tokensList, primeTokens, ref canBeLabel, errors, labels);
										startPos = pos;//new token
										canBeLabel = false;
									}
									// An unterminated or too-short block comment consumes the rest
									// of the text.
									if (pos < value.Length - 3)
									{
										// IndexOf returns the '*' of the closer; the increments
										// here and in the case step past both closing characters.
										pos = value.IndexOf("*/", pos + 2);
										if (pos == -1)
											pos = value.Length - 1;
										else
											pos++;
									}
									else
										pos = value.Length - 1;
									pos++;
									startPos = pos;
									break;
								default:
									pos++;
									break;
							}
						}
						else 
							pos++;
						break;
					case '\n':
					case ' ':
						if (pos != startPos)
						{
							AddToken(value, startPos, pos - startPos, lines, lineStart,
								tokensList, primeTokens, ref canBeLabel, errors, labels);

							canBeLabel = false;
						}
						if (value[pos] == '\n')
						{
							// A new entry is started only after a command or argument was added. A
							// line holding only labels, or a blank line, keeps label mode, so its
							// labels attach to the next command line.
							if (!canBeLabel)
							{
								if (primeTokens.IsEmpty)
									tokensList.Remove(primeTokens);

								primeTokens = new LineTokens();
								tokensList.Add(primeTokens);
								lines++;
								lineStart = pos + 1;
							}

							canBeLabel = true;
						}

						pos++;
						startPos = pos;
						break;
					// In label mode ':' closes a label without needing a space. For example,
					// "L1:MOV" gives label L1 and command MOV. Outside label mode ':' stays part
					// of the token.
					case ':':
						if (canBeLabel)
						{
							AddToken(value, startPos, pos - startPos + 1, lines, lineStart,
								tokensList, primeTokens, ref canBeLabel, errors, labels);

							pos++;
							startPos = pos;//new token
						}
						else
							pos++;
						break;
					default:
						pos++;
						break;
				}
			}

			// Flushes a final token that has no trailing space or newline.
			if (pos != startPos)
			{
				AddToken(value, startPos, pos - startPos, lines, lineStart,
					tokensList, primeTokens, ref canBeLabel, errors, labels);
			}

			if (primeTokens.IsEmpty)
				tokensList.Remove(primeTokens);

			var ret = tokensList.ToArray();

			// Labels with no command after them are reported once, at the first such label.
			if (ret.Length > 0 && ret[ret.Length - 1].Command == null && (ret[ret.Length - 1].Labels.Count > 0))
			{
				var t = ret[ret.Length - 1].Labels[0];
				errors.Add(new HDMVCompiler.CompileError(HDMVCompiler.CompileError.ceLabelsAfterEnd, t));
			}

			return ret;
		}
	}
	#endregion

	internal static class CommandsParser
	{

		/// <summary>
		///     Performs compiler second pass - makes Commands
		/// </summary>
		internal static HDMVCommand[] ParseCommands(LineTokens[] tokens, Dictionary<string, int> Labels, List<HDMVCompiler.CompileError> errors)
		{
			var commands = new List<HDMVCommand>();

			// Exactly one entry, possibly null, is added per LineTokens, so output indexes match
			// the label line indexes.
			foreach (var t in tokens)
			{
				if (t.Command == null)
				{
					commands.Add(null);
					continue;
				}

				string kWord;

				// Type 0 is looked up as a navigation command type, type 1 is parsed by
				// ncCompare.ParseIf, and anything else is an unknown-command error.
				int kType = HDMVCompiler.KeyWords.KeyWordType(t.Command.Text, out kWord);

				if (kType == 0)
				{
					var type = HDMVCommandsAndCodes.GetHDMVNavigationCommandType(kWord);

					// An unresolved type yields a null slot with no error added here.
					if (type == null)
					{
						commands.Add(null);
						continue;
					}

					// Activator.CreateInstance needs the command type to have a public
					// parameterless constructor.
					var command = (HDMVCommand) Activator.CreateInstance(type);

					if (command.Parse(t.Command, t.Arguments, errors, Labels))
					{
						commands.Add(command);
					}
					else
					{
						commands.Add(null);
					}
				}
				else if (kType == 1)
				{
					commands.Add(ncCompare.ParseIf(t.Command, t.Arguments, errors, Labels));
				}
				else
				{
					errors.Add(new HDMVCompiler.CompileError(String.Format(HDMVCompiler.CompileError.ceUnknownCommand, t.Command.Text), t.Command));
					commands.Add(null);
				}
			}

			return commands.ToArray();
		}
	}
}
