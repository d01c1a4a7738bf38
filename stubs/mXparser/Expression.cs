/*
 * Stand-in for the mXparser library's Expression and Argument, written from the calls of
 * FormulaService. It supports decimal numbers ('.' as decimal point, culture-invariant),
 * the operators + - * / and ^ (right-associative), parentheses, unary minus and plus, and
 * names of arguments added with addDefinitions (letters, digits and underscore, starting with
 * a letter, case-sensitive). Syntax errors are unbalanced parentheses, unknown names, a missing
 * operand, trailing characters and an empty expression; calculate returns NaN for them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace org.mariuszgromada.math.mxparser
{
    public class Argument
    {
        public Argument(string argumentName, double argumentValue)
        {
            Name = argumentName;
            Value = argumentValue;
        }

        internal string Name { get; }

        internal double Value { get; }
    }

    public class Expression
    {
        private readonly string _text;
        private readonly Dictionary<string, double> _arguments = new Dictionary<string, double>();
        private bool _syntaxStatus;
        private string _errorMessage = "Syntax not checked";
        private int _pos;

        public Expression(string expressionString)
        {
            _text = expressionString ?? string.Empty;
        }

        /// <summary>
        /// Takes only Argument objects, while mXparser's addDefinitions takes any of its elements,
        /// such as functions and constants.
        /// </summary>
        public void addDefinitions(params Argument[] arguments)
        {
            foreach (var argument in arguments)
            {
                _arguments[argument.Name] = argument.Value;
            }
        }

        public bool checkSyntax()
        {
            Evaluate(out _);
            return _syntaxStatus;
        }

        public bool getSyntaxStatus()
        {
            return _syntaxStatus;
        }

        public string getErrorMessage()
        {
            return _errorMessage;
        }

        public double calculate()
        {
            return Evaluate(out var result) ? result : double.NaN;
        }

        // Parses and evaluates in one pass; a syntax error is recorded and reported as false.
        private bool Evaluate(out double result)
        {
            result = double.NaN;
            _pos = 0;
            try
            {
                SkipSpaces();
                if (_pos == _text.Length)
                {
                    throw new SyntaxException("Empty expression");
                }

                result = ParseSum();
                if (_pos < _text.Length)
                {
                    throw new SyntaxException(_text[_pos] == ')'
                        ? $"Unbalanced parenthesis at position {_pos + 1}"
                        : $"Unexpected '{_text.Substring(_pos)}' at position {_pos + 1}");
                }

                _syntaxStatus = true;
                _errorMessage = "No syntax errors";
                return true;
            }
            catch (SyntaxException e)
            {
                _syntaxStatus = false;
                _errorMessage = e.Message;
                return false;
            }
        }

        private double ParseSum()
        {
            var value = ParseProduct();
            char op;
            while ((op = AcceptAny("+-")) != '\0')
            {
                var right = ParseProduct();
                value = op == '+' ? value + right : value - right;
            }

            return value;
        }

        private double ParseProduct()
        {
            var value = ParseUnary();
            char op;
            while ((op = AcceptAny("*/")) != '\0')
            {
                var right = ParseUnary();
                value = op == '*' ? value * right : value / right;
            }

            return value;
        }

        private double ParseUnary()
        {
            if (Accept('-'))
            {
                return -ParseUnary();
            }

            return Accept('+') ? ParseUnary() : ParsePower();
        }

        private double ParsePower()
        {
            var value = ParsePrimary();
            return Accept('^') ? Math.Pow(value, ParseUnary()) : value;
        }

        private double ParsePrimary()
        {
            var start = _pos;
            if (Accept('('))
            {
                var value = ParseSum();
                if (!Accept(')'))
                {
                    throw new SyntaxException($"Unbalanced parenthesis at position {start + 1}");
                }

                return value;
            }

            var number = Scan(c => char.IsDigit(c) || c == '.', c => char.IsDigit(c) || c == '.');
            if (number != null)
            {
                if (!double.TryParse(number, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture,
                    out var parsed))
                {
                    throw new SyntaxException($"Invalid number '{number}' at position {start + 1}");
                }

                return parsed;
            }

            // Only names added with addDefinitions resolve here, so a built-in constant or
            // function of mXparser such as pi or sin counts as an unknown name and a syntax error
            // in this stub.
            var name = Scan(char.IsLetter, c => char.IsLetterOrDigit(c) || c == '_');
            if (name != null)
            {
                if (!_arguments.TryGetValue(name, out var argumentValue))
                {
                    throw new SyntaxException($"Unknown name '{name}' at position {start + 1}");
                }

                return argumentValue;
            }

            throw new SyntaxException(_pos < _text.Length
                ? $"Missing operand before '{_text[_pos]}' at position {_pos + 1}"
                : $"Missing operand at end of expression (position {_pos + 1})");
        }

        // Consumes a token whose first and following characters match, or returns null.
        private string Scan(Func<char, bool> first, Func<char, bool> rest)
        {
            if (_pos >= _text.Length || !first(_text[_pos]))
            {
                return null;
            }

            var start = _pos;
            while (_pos < _text.Length && rest(_text[_pos]))
            {
                _pos++;
            }

            var token = _text.Substring(start, _pos - start);
            SkipSpaces();
            return token;
        }

        private bool Accept(char c)
        {
            return AcceptAny(c.ToString()) != '\0';
        }

        // Consumes the next character when it is one of the given ones and returns it, else '\0'.
        private char AcceptAny(string chars)
        {
            if (_pos >= _text.Length || chars.IndexOf(_text[_pos]) < 0)
            {
                return '\0';
            }

            var c = _text[_pos++];
            SkipSpaces();
            return c;
        }

        private void SkipSpaces()
        {
            while (_pos < _text.Length && char.IsWhiteSpace(_text[_pos]))
            {
                _pos++;
            }
        }

        private sealed class SyntaxException : Exception
        {
            public SyntaxException(string message)
                : base(message)
            {
            }
        }
    }
}
