/*
 * Holds a single static year value shared across the whole application.
 */
namespace XamGridDateColumn
{
    public static class AdvConfigSettings
    {
        
        public static int year;
    }
}
