/*
 * Evaluates a formula string and returns the result as invariant text. ComputeRPN first tokenizes
 * the string with a regex. It then reorders the tokens into reverse Polish order with the
 * shunting-yard method, using an operator stack and an expectOperand flag to tell unary signs from
 * binary ones. Finally it evaluates that list on a stack of doubles, with Precedence ranking the
 * operators during the reordering.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace PickMasterPP.PDM.PDMBaseBody
{
    /// <summary>
    /// Evaluates an arithmetic formula (numbers, + - * /, unary minus, parentheses) by turning it
    /// into reverse Polish notation first.
    /// </summary>
    public static class Expressioncalculate
    {
        /// <summary>
        /// Alternatives are tried in order: a number with optional fraction and exponent
        /// ("2.5e-3"), a number starting with "." (".5"), else any single non-space character, so
        /// whitespace is skipped and letters reach the throw below.
        /// </summary>
        static readonly Regex Token = new Regex(@"\d+\.?\d*([eE][-+]?\d+)?|\.\d+|\S");

        /// <summary>
        /// Returns the value as text in Helpers.NumberFormat, e.g. "-500/2" gives "-250".
        /// </summary>
        public static string ComputeRPN(string expression)
        {
            List<string> rpn = new List<string>();
            Stack<string> ops = new Stack<string>();
            // True at the start and after "(" or an operator, so a "+" or "-" seen then is a sign,
            // not a binary operator.
            bool expectOperand = true;
            foreach (Match m in Token.Matches(expression))
            {
                string tok = m.Value;
                if (char.IsDigit(tok[0]) || tok[0] == '.')
                {
                    rpn.Add(tok);
                    expectOperand = false;
                }
                else if (tok == "(")
                {
                    ops.Push(tok);
                    expectOperand = true;
                }
                else if (tok == ")")
                {
                    // Moves operators out back to the matching "("; with no "(" left, Peek on the
                    // empty stack throws InvalidOperationException.
                    while (ops.Peek() != "(")
                        rpn.Add(ops.Pop());
                    ops.Pop();
                    expectOperand = false;
                }
                else if (expectOperand && (tok == "-" || tok == "+"))
                {
                    // unary sign, e.g. "-L/2" or a negative value put in for a name
                    ops.Push(tok == "-" ? "neg" : "pos");
                }
                else if (tok == "+" || tok == "-" || tok == "*" || tok == "/")
                {
                    // ">=" makes equal ranks left-associative: "8-3-2" becomes 8 3 - 2 -, giving
                    // 3.
                    while (ops.Count > 0 && ops.Peek() != "(" && Precedence(ops.Peek()) >= Precedence(tok))
                        rpn.Add(ops.Pop());
                    ops.Push(tok);
                    expectOperand = true;
                }
                else
                {
                    throw new FormatException("Cannot evaluate '" + expression + "': unexpected '" + tok + "'");
                }
            }
            // A "(" still here had no ")" and is rejected during evaluation.
            while (ops.Count > 0)
                rpn.Add(ops.Pop());

            Stack<double> values = new Stack<double>();
            foreach (string tok in rpn)
            {
                switch (tok)
                {
                    case "neg": values.Push(-values.Pop()); break;
                    case "pos": break;
                    case "+": values.Push(values.Pop() + values.Pop()); break;
                    case "*": values.Push(values.Pop() * values.Pop()); break;
                    // Operands come off in reverse, so the right operand b is popped first.
                    case "-": { double b = values.Pop(); values.Push(values.Pop() - b); } break;
                    case "/": { double b = values.Pop(); values.Push(values.Pop() / b); } break;
                    case "(": throw new FormatException("Cannot evaluate '" + expression + "': unbalanced '('");
                    default: values.Push(double.Parse(tok, NumberStyles.Float, Helpers.NumberFormat)); break;
                }
            }
            // More than one value means operands with no operator between them, e.g. "2 3".
            if (values.Count != 1)
                throw new FormatException("Cannot evaluate '" + expression + "'");
            return values.Pop().ToString("R", Helpers.NumberFormat);
        }

        static int Precedence(string op)
        {
            // The unary "neg" and "pos" rank 3, so they bind tighter than any binary operator and
            // are output before it.
            return op == "+" || op == "-" ? 1 : op == "*" || op == "/" ? 2 : 3;
        }
    }
}
