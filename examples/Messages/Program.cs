/*
 * Prints interpreter messages, filling format placeholders with arguments, then switches the
 * shared resource culture to French for one more.
 */
using System;
using System.Globalization;
using AutoMate.Resources.Interpreter;

Console.WriteLine(InterpreterResources.ExpectingEndLoopStep);
Console.WriteLine(InterpreterResources.RetryingXofYTimes, 2, 3);
Console.WriteLine(InterpreterResources.ErrorColumnDoesNotExistFormat, "CustomerId");

InterpreterResources.Culture = new CultureInfo("fr-FR");
Console.WriteLine("fr-FR: " + InterpreterResources.TaskExecutionCompleted);
