// Stand-in for the Unity player, and the program's start. It makes one of each MonoBehaviour class
// of this assembly and reads lines from standard input, each <script> <method or field> [value,value,...]:
// a method is called with the values, a field is set to the value, or logged when none is given.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class UnityPlayer
{
	static void Main()
	{
		var scripts = typeof(UnityPlayer).Assembly.GetTypes()
			.Where(type => type.IsSubclassOf(typeof(MonoBehaviour)))
			.ToDictionary(type => type.Name, type => Activator.CreateInstance(type));
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			try
			{
				var parts = line.Split(' ', 3);
				var script = scripts[parts[0]];
				var values = parts.Length > 2 ? parts[2].Split(',') : new string[0];
				var method = script.GetType().GetMethod(parts[1]);
				var field = script.GetType().GetField(parts[1]);
				if (method != null)
				{
					var parameters = method.GetParameters();
					var result = method.Invoke(script, values.Select((value, i) => Convert.ChangeType(value, parameters[i].ParameterType)).ToArray());
					if (method.ReturnType != typeof(void))
					{
						Debug.Log(result);
					}
				}
				else if (field == null)
				{
					throw new MissingMemberException(parts[0], parts[1]);
				}
				else if (values.Length > 0)
				{
					field.SetValue(script, Convert.ChangeType(parts[2], field.FieldType));
				}
				else
				{
					Debug.Log(field.GetValue(script));
				}
			}
			catch (Exception e)
			{
				var thrown = e is TargetInvocationException ? e.InnerException : e;
				Debug.Log(thrown.GetType().Name + ": " + thrown.Message);
			}
		}
	}
}
