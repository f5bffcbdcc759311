/*
 * Reads a six-line settings file from the working directory and either recolours the console or
 * sets or animates its title. Main looks for AwesomeBatchConfig.txt and, if it is absent, returns
 * without doing anything. The file's lines are read by position: an instruction, a value, then
 * four modifiers. "color set" picks the background and foreground colours from one digit each.
 * "title set" copies the first modifier into the title. "title animate" types the first modifier
 * into the title letter by letter, using the third modifier as the delay and the fourth as the
 * repeat count.
 */
using System;
using System.IO;
using System.Threading;


namespace AwesomeBatch
{
    class Program
    {


        static void Main(string[] args)
        {

            // The local named Directory hides the System.IO.Directory type, which is why every
            // later call is fully qualified. The path is the process's current working directory,
            // not the executable's folder.
            string Directory = System.IO.Directory.GetCurrentDirectory();


            if (System.IO.File.Exists(System.IO.Path.Combine(Directory, "AwesomeBatchConfig.txt")))
            {

                //READ CONF
                //CODE

                string[] conf = System.IO.File.ReadAllLines(System.IO.Path.Combine(Directory, "AwesomeBatchConfig.txt"));

                // Lines are taken by index, so the file needs at least six lines even when the
                // instruction ignores some of them; a shorter file throws IndexOutOfRangeException
                // here. Later comparisons are exact and case-sensitive, with no trimming, so
                // "Color" or "set " matches nothing and the program simply ends.
                string Instruction = conf[0];
                string Value = conf[1];
                string Modifier1 = conf[2];
                string Modifier2 = conf[3];
                string Modifier3 = conf[4];
                string Modifier4 = conf[5];


                //END

                //COLORCHANGE
                //CODE

                if (Instruction == "color" && Value == "set")
                {


                    //Background
                    if (Modifier1 == "0")
                    {
                        // Modifier1 is one character from 0 to F that picks one of the sixteen
                        // ConsoleColor values; for example "1" gives DarkBlue and "C" gives Red.
                        // The letters must be uppercase, and any other text leaves the background
                        // as it was.
                        Console.BackgroundColor = ConsoleColor.Black;
                    }
                    if (Modifier1 == "1")
                    {
                        Console.BackgroundColor = ConsoleColor.DarkBlue;
                    }
                    if (Modifier1 == "2")
                    {
                        Console.BackgroundColor = ConsoleColor.DarkGreen;
                    }
                    if (Modifier1 == "3")
                    {
                        Console.BackgroundColor = ConsoleColor.DarkCyan;
                    }
                    if (Modifier1 == "4")
                    {
                        Console.BackgroundColor = ConsoleColor.DarkRed;
                    }
                    if (Modifier1 == "5")
                    {
                        Console.BackgroundColor = ConsoleColor.DarkMagenta;
                    }
                    if (Modifier1 == "6")
                    {
                        Console.BackgroundColor = ConsoleColor.DarkYellow;
                    }
                    if (Modifier1 == "7")
                    {
                        Console.BackgroundColor = ConsoleColor.Gray;
                    }
                    if (Modifier1 == "8")
                    {
                        Console.BackgroundColor = ConsoleColor.DarkGray;
                    }
                    if (Modifier1 == "9")
                    {
                        Console.BackgroundColor = ConsoleColor.Blue;
                    }
                    if (Modifier1 == "A")
                    {
                        Console.BackgroundColor = ConsoleColor.Green;
                    }

                    if (Modifier1 == "B")
                    {
                        Console.BackgroundColor = ConsoleColor.Cyan;
                    }

                    if (Modifier1 == "C")
                    {
                        Console.BackgroundColor = ConsoleColor.Red;
                    }

                    if (Modifier1 == "D")
                    {
                        Console.BackgroundColor = ConsoleColor.Magenta;
                    }

                    if (Modifier1 == "E")
                    {
                        Console.BackgroundColor = ConsoleColor.Yellow;
                    }
                    if (Modifier1 == "F")
                    {
                        Console.BackgroundColor = ConsoleColor.White;
                    }

                    //Foreground
                    if (Modifier2 == "0")
                    {
                        // Modifier2 uses the same table for the text colour, so the lines "color",
                        // "set", "0", "A" give green text on black.
                        Console.ForegroundColor = ConsoleColor.Black;
                    }
                    if (Modifier2 == "1")
                    {
                        Console.ForegroundColor = ConsoleColor.DarkBlue;
                    }
                    if (Modifier2 == "2")
                    {
                        Console.ForegroundColor = ConsoleColor.DarkGreen;
                    }
                    if (Modifier2 == "3")
                    {
                        Console.ForegroundColor = ConsoleColor.DarkCyan;
                    }
                    if (Modifier2 == "4")
                    {
                        Console.ForegroundColor = ConsoleColor.DarkRed;
                    }
                    if (Modifier2 == "5")
                    {
                        Console.ForegroundColor = ConsoleColor.DarkMagenta;
                    }
                    if (Modifier2 == "6")
                    {
                        Console.ForegroundColor = ConsoleColor.DarkYellow;
                    }
                    if (Modifier2 == "7")
                    {
                        Console.ForegroundColor = ConsoleColor.Gray;
                    }
                    if (Modifier2 == "8")
                    {
                        Console.ForegroundColor = ConsoleColor.DarkGray;
                    }
                    if (Modifier2 == "9")
                    {
                        Console.ForegroundColor = ConsoleColor.Blue;
                    }
                    if (Modifier2 == "A")
                    {
                        Console.ForegroundColor = ConsoleColor.Green;
                    }

                    if (Modifier2 == "B")
                    {
                        Console.ForegroundColor = ConsoleColor.Cyan;
                    }

                    if (Modifier2 == "C")
                    {
                        Console.ForegroundColor = ConsoleColor.Red;
                    }

                    if (Modifier2 == "D")
                    {
                        Console.ForegroundColor = ConsoleColor.Magenta;
                    }

                    if (Modifier2 == "E")
                    {
                        Console.ForegroundColor = ConsoleColor.Yellow;
                    }
                    if (Modifier2 == "F")
                    {
                        Console.ForegroundColor = ConsoleColor.White;
                    }

                }

                //END

                //TITLECHANGE
                //CODE

                if (Instruction == "title")
                {



                    //Set
                    if (Value == "set")
                    {
                        // The first modifier becomes the title exactly as written, and the
                        // remaining lines are read but unused.
                        Console.Title = Modifier1;
                    }

                    //Animate
                    if (Value == "animate")
                    {
                        // Only animation uses lines five and six, so only here must they be
                        // whole numbers; otherwise int.Parse throws FormatException.
                        int Modifier3Int = int.Parse(Modifier3);
                        int Modifier4Int = int.Parse(Modifier4);
                        // counter counts the passes that have finished over the whole text.
                        int counter = 0;

                        string toWrite = Modifier1;
                        string blockWrite = "";

                        // Each pass types the text out one letter at a time. With "Hi", "100" and
                        // "2", the titles shown are "H", "Hi", "H", "Hi", each held for 100 ms,
                        // about 400 ms in all. A count of zero or less skips the loop entirely.
                        // For the delay, Thread.Sleep waits forever on -1 and throws
                        // ArgumentOutOfRangeException on any other negative value.
                        while (counter < Modifier4Int)
                        {
                            for (int i = 0; i < toWrite.Length; i++)
                            {
                                // Adding one character at a time shows a growing prefix of the
                                // text, and the sleep after each title change sets the typing
                                // speed.
                                blockWrite = blockWrite + toWrite[i];
                                Console.Title = blockWrite;
                                Thread.Sleep(Modifier3Int);
                            }
                            // Clearing the buffer makes the next pass start again from one letter;
                            // without it, later passes would keep adding to the text already
                            // shown. After the last pass the title keeps the full text. If the
                            // first modifier is empty, each pass writes nothing and does not
                            // sleep.
                            blockWrite = "";
                            counter++;
                        }
                    }
                }

                //END

            }
        }
    }
}
