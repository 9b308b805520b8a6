using System;
using System.Linq;
using System.Reflection;
using HPProgrammableKey.User.Program;
using IXVEVO.HotKeySupportUWP.HPFusionManager;

namespace ComHost
{
    /// <summary>
    /// An example host: it creates the COM classes, as the host program that loads them does, and
    /// for each argument "Method" or "Method:arg:arg" calls that interface method and prints the
    /// method, its result and any ref values (which start at 0 or false).
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            var comObjects = new object[] { new CaslSdkHandler(), new AppCollection() };

            foreach (string argument in args)
            {
                string methodName = argument.Split(':')[0];
                var call = comObjects
                    .SelectMany(comObject => comObject.GetType().GetInterfaces()
                        .SelectMany(comInterface => comInterface.GetMethods())
                        .Select(method => new { comObject, method }))
                    .FirstOrDefault(candidate => candidate.method.Name == methodName);
                if (call == null)
                {
                    Console.Error.WriteLine(methodName + ": no such method");
                    return 1;
                }

                ParameterInfo[] parameters = call.method.GetParameters();
                string[] texts = argument.Split(new[] { ':' }, parameters.Length + 1).Skip(1).ToArray();
                object[] values = parameters.Select((parameter, index) => parameter.ParameterType.IsByRef
                    ? Activator.CreateInstance(parameter.ParameterType.GetElementType())
                    : Convert.ChangeType(texts[index], parameter.ParameterType)).ToArray();

                object result = call.method.Invoke(call.comObject, values);
                Console.WriteLine(methodName + " = " + (call.method.ReturnType == typeof(void) ? "(void)" : result));
                foreach (ParameterInfo parameter in parameters.Where(parameter => parameter.ParameterType.IsByRef))
                {
                    Console.WriteLine("  " + parameter.Name + " = " + values[parameter.Position]);
                }
            }

            return 0;
        }
    }
}
