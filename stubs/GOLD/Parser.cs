// A small stand-in for the GOLD Parser engine, written for this program: only the members that
// the BASIC tab calls. LoadTables reads a plain text grammar (terminals as regular expressions,
// rules in BNF; the format is described at the top of "ORAO BASIC.egt"), not compiled GOLD
// tables. Parse() reads one token per call and feeds it to an Earley recognizer, so a syntax
// error is reported at the first token that no parse of the grammar can take.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace GOLD
{
    public enum ParseMessage { TokenRead, Reduction, Accept, NotLoadedError, LexicalError, SyntaxError, GroupError, InternalError }

    /// <summary>A place in the text, both numbers 0-based.</summary>
    public class Position
    {
        public int Line;
        public int Column;
    }

    public class Parser
    {
        // Symbols: terminals have a literal text or a regex, nonterminals have rules.
        Dictionary<string, int> Ids;
        List<string> Literal;
        List<string> Pattern;
        List<bool> Terminal;
        Regex [] Matchers;
        bool [] Skipped;
        bool [] Nullable;
        List<int> [] RulesOf;
        Dictionary<char, List<int>> LiteralsByChar;
        List<int> Expressions;
        StringComparison Comparison;
        bool Loaded;
        int Start;
        // Rules; a dotted rule (rule, dot) is the number First[rule] + dot.
        List<int> Lhs;
        List<int []> Rhs;
        int [] First, Rule, Next;
        // Parse state: Earley sets of items (dotted rule << 32 | origin set), one per token read.
        string Text = string.Empty;
        int Pos, Line, LineStart;
        Position Where = new Position();
        List<long []> Sets = new List<long []>();
        ParseMessage? Result;
        HashSet<long> Seen = new HashSet<long>();

        public bool LoadTables(string Path)
        {
            Loaded = false;
            try
            {
                Read(File.ReadAllLines(Path));
                Loaded = true;
            }
            catch (Exception)
            {
            }
            string Empty = string.Empty;
            Open(ref Empty);
            return Loaded;
        }

        void Read(string [] Lines)
        {
            Ids = new Dictionary<string, int>();
            Literal = new List<string>();
            Pattern = new List<string>();
            Terminal = new List<bool>();
            Lhs = new List<int>();
            Rhs = new List<int []>();
            Dictionary<string, string> Parameters = new Dictionary<string, string>();
            Dictionary<string, string> Macros = new Dictionary<string, string>();
            List<KeyValuePair<string, string>> Rules = new List<KeyValuePair<string, string>>();
            foreach (string Raw in Lines)
            {
                string L = Raw.Trim();
                Match M;
                if (L == string.Empty || L.StartsWith("!"))
                    continue;
                if ((M = Regex.Match(L, "^\"([^\"]+)\"\\s*=\\s*(.*)$")).Success)
                    Parameters[M.Groups[1].Value] = M.Groups[2].Value.Trim();
                else if ((M = Regex.Match(L, @"^\{(\w+)\}\s*=\s*(.*)$")).Success)
                    Macros[M.Groups[1].Value] = Expand(M.Groups[2].Value.Trim(), Macros);
                else if ((M = Regex.Match(L, @"^(<[^>]+>)\s*::=(.*)$")).Success)
                    Rules.Add(new KeyValuePair<string, string>(M.Groups[1].Value, M.Groups[2].Value));
                else if (L.StartsWith("|") && Rules.Count > 0)
                    Rules[Rules.Count - 1] = new KeyValuePair<string, string>(Rules[Rules.Count - 1].Key, Rules[Rules.Count - 1].Value + " " + L);
                else if ((M = Regex.Match(L, @"^(\w+)\s*=\s*(.*)$")).Success && !Ids.ContainsKey(M.Groups[1].Value))
                    Symbol(M.Groups[1].Value, null, Expand(M.Groups[2].Value.Trim(), Macros));
                else
                    throw new FormatException(L);
            }
            foreach (KeyValuePair<string, string> R in Rules)
            {
                int Left = Symbol(R.Key, null, null);
                List<int> Right = new List<int>();
                foreach (Match Piece in Regex.Matches(R.Value + " |", @"<[^>]+>|'[^']+'|\||[^\s|]+"))
                {
                    string P = Piece.Value;
                    if (P == "|")
                    {
                        Lhs.Add(Left);
                        Rhs.Add(Right.ToArray());
                        Right.Clear();
                    }
                    else if (P.StartsWith("'"))
                        Right.Add(Symbol(P, P.Substring(1, P.Length - 2), null));
                    else if (P.StartsWith("<") || (Ids.ContainsKey(P) && Terminal[Ids[P]]))
                        Right.Add(Symbol(P, null, null));
                    else
                        throw new FormatException("Undefined terminal " + P);
                }
            }
            string Value;
            Comparison = Parameters.TryGetValue("Case Sensitive", out Value) && Value.ToUpperInvariant() == "FALSE" ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
            if (!Parameters.TryGetValue("Start Symbol", out Value) || !Ids.TryGetValue(Value, out Start) || Terminal[Start])
                throw new FormatException("Start Symbol");
            Build(Parameters.TryGetValue("Skip", out Value) ? Value : string.Empty);
        }

        static string Expand(string Expression, Dictionary<string, string> Macros)
        {
            return Regex.Replace(Expression, @"\{(\w+)\}", M => Macros.ContainsKey(M.Groups[1].Value) ? "(?:" + Macros[M.Groups[1].Value] + ")" : M.Value);
        }

        int Symbol(string Name, string Text, string Expression)
        {
            int Id;
            if (Ids.TryGetValue(Name, out Id))
                return Id;
            Ids[Name] = Literal.Count;
            Literal.Add(Text);
            Pattern.Add(Expression);
            Terminal.Add(Text != null || Expression != null);
            return Literal.Count - 1;
        }

        void Build(string Skip)
        {
            int Count = Literal.Count;
            RegexOptions Options = Comparison == StringComparison.Ordinal ? RegexOptions.None : RegexOptions.IgnoreCase;
            Matchers = new Regex [Count];
            Skipped = new bool [Count];
            Nullable = new bool [Count];
            RulesOf = new List<int> [Count];
            LiteralsByChar = new Dictionary<char, List<int>>();
            Expressions = new List<int>();
            for (int S = 0 ; S < Count ; S++)
            {
                RulesOf[S] = new List<int>();
                if (Pattern[S] != null)
                {
                    Matchers[S] = new Regex(@"\G(?:" + Pattern[S] + ")", Options);
                    Expressions.Add(S);
                }
                else if (Literal[S] != null)
                {
                    char C = char.ToUpperInvariant(Literal[S][0]);
                    if (!LiteralsByChar.ContainsKey(C))
                        LiteralsByChar[C] = new List<int>();
                    LiteralsByChar[C].Add(S);
                }
            }
            foreach (string Name in Skip.Split(new char [] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (!Ids.ContainsKey(Name) || !Terminal[Ids[Name]])
                    throw new FormatException("Skip " + Name);
                Skipped[Ids[Name]] = true;
            }
            int Dotted = 0;
            First = new int [Rhs.Count];
            for (int R = 0 ; R < Rhs.Count ; R++)
            {
                RulesOf[Lhs[R]].Add(R);
                First[R] = Dotted;
                Dotted += Rhs[R].Length + 1;
            }
            Rule = new int [Dotted];
            Next = new int [Dotted];
            for (int R = 0 ; R < Rhs.Count ; R++)
            {
                for (int D = 0 ; D <= Rhs[R].Length ; D++)
                {
                    Rule[First[R] + D] = R;
                    Next[First[R] + D] = D < Rhs[R].Length ? Rhs[R][D] : -1;
                }
            }
            for (int S = 0 ; S < Count ; S++)
            {
                if (!Terminal[S] && RulesOf[S].Count == 0)
                    throw new FormatException("No rules for " + S);
            }
            for (bool Changed = true ; Changed ; )
            {
                Changed = false;
                for (int R = 0 ; R < Rhs.Count ; R++)
                {
                    if (!Nullable[Lhs[R]] && Array.TrueForAll(Rhs[R], S => Nullable[S]))
                        Nullable[Lhs[R]] = Changed = true;
                }
            }
        }

        public bool Open(ref string Text)
        {
            this.Text = Text ?? string.Empty;
            Pos = Line = LineStart = 0;
            Where = new Position();
            Sets.Clear();
            Result = null;
            if (Loaded)
            {
                List<long> Items = new List<long>();
                Seen.Clear();
                foreach (int R in RulesOf[Start])
                    Add(Items, First[R], 0);
                Sets.Add(Close(Items, 0));
            }
            return true;
        }

        /// <summary>
        /// Unlike the GOLD engine, this stub never returns Reduction or GroupError and builds no
        /// reductions. It gives TokenRead for each token that is not skipped, then Accept or an
        /// error.
        /// </summary>
        public ParseMessage Parse()
        {
            if (!Loaded)
                return ParseMessage.NotLoadedError;
            if (Result != null)
                return Result.Value;
            while (true)
            {
                Where = new Position { Line = Line, Column = Pos - LineStart };
                if (Pos >= Text.Length)
                    return (Result = Accepted() ? ParseMessage.Accept : ParseMessage.SyntaxError).Value;
                int Length;
                int Token = Lex(out Length);
                if (Token < 0)
                    return (Result = ParseMessage.LexicalError).Value;
                for (int I = Pos ; I < Pos + Length ; I++)
                {
                    if (Text[I] == '\n')
                    {
                        Line++;
                        LineStart = I + 1;
                    }
                }
                Pos += Length;
                if (Skipped[Token])
                    continue;
                if (!Scan(Token))
                    return (Result = ParseMessage.SyntaxError).Value;
                return ParseMessage.TokenRead;
            }
        }

        public Position CurrentPosition()
        {
            return new Position { Line = Where.Line, Column = Where.Column };
        }

        // The longest terminal matching at Pos; on equal length a literal wins, then the one
        // declared first.
        int Lex(out int Length)
        {
            int Best = -1;
            Length = 0;
            List<int> Candidates;
            if (LiteralsByChar.TryGetValue(char.ToUpperInvariant(Text[Pos]), out Candidates))
            {
                foreach (int S in Candidates)
                {
                    string L = Literal[S];
                    if (L.Length > Length && Pos + L.Length <= Text.Length && string.Compare(Text, Pos, L, 0, L.Length, Comparison) == 0)
                    {
                        Best = S;
                        Length = L.Length;
                    }
                }
            }
            foreach (int S in Expressions)
            {
                Match M = Matchers[S].Match(Text, Pos);
                if (M.Success && M.Length > Length)
                {
                    Best = S;
                    Length = M.Length;
                }
            }
            return Best;
        }

        bool Scan(int Token)
        {
            List<long> Items = new List<long>();
            Seen.Clear();
            foreach (long Item in Sets[Sets.Count - 1])
            {
                if (Next[(int) (Item >> 32)] == Token)
                    Add(Items, (int) (Item >> 32) + 1, (int) Item);
            }
            if (Items.Count == 0)
                return false;
            Sets.Add(Close(Items, Sets.Count));
            return true;
        }

        // Predicts and completes until the set K is closed. A nonterminal that can derive nothing
        // is also stepped over when it is predicted, so completions from set K itself are skipped.
        long [] Close(List<long> Items, int K)
        {
            for (int I = 0 ; I < Items.Count ; I++)
            {
                int Dotted = (int) (Items[I] >> 32);
                int Origin = (int) Items[I];
                int Symbol = Next[Dotted];
                if (Symbol < 0)
                {
                    if (Origin == K)
                        continue;
                    int Left = Lhs[Rule[Dotted]];
                    foreach (long Waiting in Sets[Origin])
                    {
                        if (Next[(int) (Waiting >> 32)] == Left)
                            Add(Items, (int) (Waiting >> 32) + 1, (int) Waiting);
                    }
                }
                else if (!Terminal[Symbol])
                {
                    foreach (int R in RulesOf[Symbol])
                        Add(Items, First[R], K);
                    if (Nullable[Symbol])
                        Add(Items, Dotted + 1, Origin);
                }
            }
            return Items.ToArray();
        }

        void Add(List<long> Items, int Dotted, int Origin)
        {
            long Item = ((long) Dotted << 32) | (uint) Origin;
            if (Seen.Add(Item))
                Items.Add(Item);
        }

        bool Accepted()
        {
            foreach (long Item in Sets[Sets.Count - 1])
            {
                if ((int) Item == 0 && Next[(int) (Item >> 32)] < 0 && Lhs[Rule[(int) (Item >> 32)]] == Start)
                    return true;
            }
            return false;
        }
    }
}
