using Gadgeteer;

static class BoardTypes
{
    // The type letters, A to Z, that Board.Hardware supports on a socket.
    public static string Of(int socket)
    {
        string types = "";
        for (char type = 'A'; type <= 'Z'; type++)
            if (Board.Hardware.GetSupported(socket, type)) types += type;
        return types;
    }
}
