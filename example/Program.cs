// Example host: each line of standard input is one frame; one line is printed after each.
var host = new Host();
string line;
while ((line = System.Console.ReadLine()) != null)
	System.Console.WriteLine(host.Step(line));
