/*
 * Android activity; each new one replaces the static instance.
 */
namespace copaamerica2020
{
    public class MainActivity : MauiAppCompatActivity
    {
        public static MainActivity instance;

        public MainActivity()
        {
            instance = this;
        }
    }
}
