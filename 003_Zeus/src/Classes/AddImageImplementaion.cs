/*
 * Builds fixed catalogues of labelled thumbnails for four asset groups: images, sounds, videos and
 * meshes. Each static method allocates and returns a fresh list of ImageOfItems, each built from a
 * display label and a relative path to a picture file. The methods share no state and need no call
 * order. Calling one twice gives two independent lists, so a caller may add, remove or reorder
 * entries without touching another caller's copy. Every list holds twenty entries, and the number
 * in each file name matches the entry's one-based position.
 */
using System.Collections.Generic;

namespace Zeus.Classes
{
    /// <summary>
    /// Holds only static factory methods and no fields, so no instance is ever needed.
    /// </summary>
    public class AddImageImplementaion
    {
        /// <summary>
        /// Returns the general picture catalogue in this order: five landscapes, three seas, eleven
        /// weapons and one model. Index 0 is "LandScape 1" and index 19 is "Man Model".
        /// </summary>
        public static List<ImageOfItems> AddImageItems()
        {
            // Paths start with "./", so they stay relative and resolve against whatever base
            // location the consumer of ImageOfItems uses. Extensions differ between .jpg and
            // .jpeg, so each path has to repeat the on-disk file name exactly.
            return new List<ImageOfItems> {new ImageOfItems("LandScape 1", "./Images/Images2/1landscape.jpg"), 
                                           new ImageOfItems("LandScape 2", "./Images/Images2/2landscape.jpeg"),
                                           new ImageOfItems("LandScape 3", "./Images/Images2/3landscape.jpg"), 
                                           new ImageOfItems("LandScape 4", "./Images/Images2/4landscape.jpg"), 
                                           new ImageOfItems("LandScape 5", "./Images/Images2/5landscape.jpg"), 
                                           new ImageOfItems("Sea 1", "./Images/Images2/6sea.jpg"), 
                                           new ImageOfItems("Sea 2", "./Images/Images2/7sea.jpg"), 
                                           new ImageOfItems("Sea 3", "./Images/Images2/8sea.jpg"), 
                                           new ImageOfItems("Weapon 1", "./Images/Images2/9weapon.jpg"), 
                                           new ImageOfItems("Weapon 2", "./Images/Images2/10weapon.jpg"), 
                                           new ImageOfItems("Weapon 3", "./Images/Images2/11weapon.jpg"), 
                                           new ImageOfItems("Weapon 4", "./Images/Images2/12weapon.jpg"), 
                                           new ImageOfItems("Weapon 5", "./Images/Images2/13weapon.jpg"), 
                                           new ImageOfItems("Weapon 6", "./Images/Images2/14weapon.jpg"),
                                           new ImageOfItems("Weapon 7", "./Images/Images2/15weapon.jpg"), 
                                           new ImageOfItems("Weapon 8", "./Images/Images2/16weapon.jpg"), 
                                           new ImageOfItems("Weapon 9", "./Images/Images2/17weapon.jpg"),
                                           new ImageOfItems("Weapon 10", "./Images/Images2/18weapon.jpg"),
                                           new ImageOfItems("Weapon 11", "./Images/Images2/19weapon.jpg"),
                                           new ImageOfItems("Man Model", "./Images/Images2/20model.jpg")
                                       };
        }
        /// <summary>
        /// Returns the sound catalogue. Every path here points to a picture under SoundImages
        /// (.jpg, .jpeg or .png), so these entries carry images shown for sounds, not audio files.
        /// </summary>
        public static List<ImageOfItems> AddSoundItems()
        {
            // Labels and file names are independent: "Engine" maps to sound1.jpeg and "People
            // Talk" to sound20.jpeg, so renaming a label never renames a file. The trailing comma
            // after the last entry is legal in a collection initializer.
            return new List<ImageOfItems> {
                new ImageOfItems("Engine","./Images/SoundImages/sound1.jpeg"),
                new ImageOfItems("Car_Door","./Images/SoundImages/sound2.jpg"),
                new ImageOfItems("Attack","./Images/SoundImages/sound3.jpeg"),
                new ImageOfItems("Wind","./Images/SoundImages/sound4.jpg"),
                new ImageOfItems("Fire","./Images/SoundImages/sound5.jpg"),
                new ImageOfItems("Storm","./Images/SoundImages/sound6.jpg"),
                new ImageOfItems("GunShots","./Images/SoundImages/sound7.jpeg"),
                new ImageOfItems("Traffic","./Images/SoundImages/sound8.jpeg"),
                new ImageOfItems("Thunder","./Images/SoundImages/sound9.jpg"),
                new ImageOfItems("Rain","./Images/SoundImages/sound10.jpg"),
                new ImageOfItems("Beep","./Images/SoundImages/sound11.png"),
                new ImageOfItems("Electric","./Images/SoundImages/sound12.jpg"),
                new ImageOfItems("Race Engine","./Images/SoundImages/sound13.jpeg"),
                new ImageOfItems("F16 Plane","./Images/SoundImages/sound14.jpg"),
                new ImageOfItems("Hehehehehehe","./Images/SoundImages/sound15.jpeg"),
                new ImageOfItems("Tree Wind","./Images/SoundImages/sound16.jpeg"),
                new ImageOfItems("Stream Crickets","./Images/SoundImages/sound17.jpeg"),
                new ImageOfItems("Punch Heavy","./Images/SoundImages/sound18.jpeg"),
                new ImageOfItems("Water","./Images/SoundImages/sound19.jpeg"),
                new ImageOfItems("People Talk","./Images/SoundImages/sound20.jpeg"),
            };
        }
        /// <summary>
        /// Returns the video catalogue of twenty labelled pictures under VideoImages, from "Cartoon
        /// Movie 1" at index 0 to "Collection" at index 19.
        /// </summary>
        public static List<ImageOfItems> AddVideoItems()
        {
            // Several paths contain spaces, such as "./Images/VideoImages/1carton movie.jpeg". The
            // label need not echo the file name either: "Trunk Race" points to 8lorry race.jpg.
            return new List<ImageOfItems>{
                        new ImageOfItems("Cartoon Movie 1","./Images/VideoImages/1carton movie.jpeg"),
                        new ImageOfItems("Cartoon Movie 2","./Images/VideoImages/2carton movie2.jpeg"),
                        new ImageOfItems("Cartoon Movie 3","./Images/VideoImages/3carton movie3.jpeg"),
                        new ImageOfItems("Cartoon Movie 4","./Images/VideoImages/4carton movie4.jpeg"),
                        new ImageOfItems("Game Intro","./Images/VideoImages/5game intro.jpeg"),
                        new ImageOfItems("Game Option","./Images/VideoImages/6game option.jpeg"),
                        new ImageOfItems("Cheese Thief","./Images/VideoImages/7cheese-thief.jpg"),
                        new ImageOfItems("Trunk Race","./Images/VideoImages/8lorry race.jpg"),
                        new ImageOfItems("Car Race","./Images/VideoImages/9car race.jpg"),
                        new ImageOfItems("Spirits ColorTest","./Images/VideoImages/10spirits_colorTest2.jpg"),
                        new ImageOfItems("Spirits FirstColor","./Images/VideoImages/11spirits_firstColor.jpg"),
                        new ImageOfItems("Spirits FirstView","./Images/VideoImages/12Spirits-FirstView.jpg"),
                        new ImageOfItems("Cat View","./Images/VideoImages/13Cat View.jpeg"),
                        new ImageOfItems("Start","./Images/VideoImages/14start.jpeg"),
                        new ImageOfItems("Media Player","./Images/VideoImages/15media player.jpeg"),
                        new ImageOfItems("Action","./Images/VideoImages/16action.jpeg"),
                        new ImageOfItems("Eye","./Images/VideoImages/17eye.jpeg"),
                        new ImageOfItems("LandScape","./Images/VideoImages/18landscape.jpeg"),
                        new ImageOfItems("Scene","./Images/VideoImages/19scene.jpeg"),
                        new ImageOfItems("Collection","./Images/VideoImages/20collection.jpeg"),
                };
        }
        /// <summary>
        /// Returns the mesh catalogue of twenty labelled pictures under MeshImages, from "Arm" at
        /// index 0 to "Polypropylene" at index 19.
        /// </summary>
        public static List<ImageOfItems> AddMeshItems()
        {
            // Extensions again mix .jpg and .jpeg, and some names contain spaces. Adding an entry
            // therefore means copying the exact on-disk name, for example "9man mesh.jpeg" for
            // "Man Body".
            return new List<ImageOfItems>{
                        new ImageOfItems("Arm","./Images/MeshImages/1arm_mesh.jpg"),
                        new ImageOfItems("Face 1","./Images/MeshImages/2face_mesh.jpg"),
                        new ImageOfItems("Face 2","./Images/MeshImages/3face_mesh.jpeg"),
                        new ImageOfItems("Face 3","./Images/MeshImages/4face mesh3.jpeg"),
                        new ImageOfItems("Face 4","./Images/MeshImages/5irregular mesh.jpeg"),
                        new ImageOfItems("Girl Body 1","./Images/MeshImages/6girl_mesh.jpg"),
                        new ImageOfItems("Girl Body 2","./Images/MeshImages/7Danni1.jpg"),
                        new ImageOfItems("Mazenger","./Images/MeshImages/8mazenger_mesh.jpg"),
                        new ImageOfItems("Man Body","./Images/MeshImages/9man mesh.jpeg"),
                        new ImageOfItems("Hall","./Images/MeshImages/10hall mesh.jpeg"),
                        new ImageOfItems("Illustration","./Images/MeshImages/11illustration.jpeg"),
                        new ImageOfItems("Automatic","./Images/MeshImages/12automatic mesh.jpeg"),
                        new ImageOfItems("Building","./Images/MeshImages/13building mesh.jpeg"),
                        new ImageOfItems("Metal","./Images/MeshImages/14metal mesh.jpeg"),
                        new ImageOfItems("Modder","./Images/MeshImages/15modder.jpeg"),
                        new ImageOfItems("Plate","./Images/MeshImages/16plate mesh.jpeg"),
                        new ImageOfItems("Tephaflex","./Images/MeshImages/17tephaflex.jpeg"),
                        new ImageOfItems("Solid","./Images/MeshImages/18solid mesh.jpeg"),
                        new ImageOfItems("Hexagon Shape","./Images/MeshImages/19hexagon shape.jpeg"),
                        new ImageOfItems("Polypropylene","./Images/MeshImages/20polypropylene.jpeg"),
                };
        }
     }
}
