/*
 * Groups the save systems under one named feature in this run order: cloud-sync flagging, saving
 * on game-state change, then handling save requests.
 */
using Zenject;

namespace Zalvevex
{
    public class SaveSystem : InjectableFeature
    {
        public SaveSystem( Contexts contexts ) : base( "Save System" )
        {
            Add( new CompleteCloudSaveSyncSystem() );
            Add( new SaveOnModeChangeSystem( contexts ) );
            Add( new HandleSaveRequestSystem( contexts ) );
        }
    }
}
