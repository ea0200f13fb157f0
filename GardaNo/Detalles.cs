/*
 * Builds a details screen for one exercise, whose name it reads from the app-wide
 * Application.Current.Properties dictionary under the key "ejer". The constructor runs three
 * separate if/else-if chains over that same string. The first chain adds a logo and an animated
 * GIF, or a line of text for "Trote". The second adds how-to text under a DESCRIPCIÓN heading, and
 * the third adds caution text under an IMPORTANTE heading. Every view goes into one vertical
 * StackLayout in the order it is added, and that stack is wrapped in a ScrollView that becomes the
 * page content. Because "ejer" is read only while the page is being built, the caller must store
 * it before creating the page, and changing it later leaves an existing page unchanged.
 */
using Xamarin.Forms;
using Switch = Xamarin.Forms.Switch;

namespace GardaNo
{
    /// <summary>
    /// A ContentPage with no fields and no event handlers; its whole view tree is fixed in the
    /// constructor, so showing another exercise means storing a new "ejer" value and creating a new
    /// instance.
    /// </summary>
    public class Detalles : ContentPage
    {
        /// <summary>
        /// Reads Properties["ejer"] once per tested condition through the dictionary indexer, so if
        /// the key was never stored the first read throws KeyNotFoundException and no page is
        /// built. A non-string value becomes null through "as string", no branch in any chain
        /// matches, and only the fixed headings appear. The == tests are ordinal and
        /// case-sensitive, so accents, quotes, commas and capitals must agree exactly with what the
        /// caller stored.
        /// </summary>
        public Detalles()
        {
            // Fixed heading text; it appears in the navigation bar when the page is pushed inside
            // a NavigationPage and does not include the exercise name, which is shown further down
            // as a label.
            Title = "DETALLES";

            // With Spacing 0, the stack adds no gap of its own, so any separation between sections
            // comes from the children themselves, such as the transparent and textless labels
            // added below. FillAndExpand lets the stack take the full height its parent offers.
            StackLayout layout = new StackLayout()
            {
                Spacing = 0,
                VerticalOptions = LayoutOptions.FillAndExpand
            };

            // First chain: picks the media at the top of the page. Conditions are tested top to
            // bottom and only the first exact match runs, so a key can never receive two sets of
            // images. Every matched key except "Trote" adds the shared menu_logo.png followed by
            // one GIF. A key that matches nothing adds no media, and the page then starts with the
            // name section.
            if (Application.Current.Properties["ejer"] as string == "Elevación vertical de piernas/rodillas"
            )
            {
                
                // Logo for "Elevación vertical de piernas/rodillas"; it is added before the GIF,
                // so it sits above it in the vertical stack. AspectFit scales the picture to the
                // space it gets while keeping its proportions, leaving empty bands instead of
                // cropping.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("menu_logo.png"),
                    Aspect = Aspect.AspectFit,

                });

                // Setting IsAnimationPlaying to true makes the GIF animate once shown; left at its
                // default of false, the GIF would show a still frame. The file is loaded by name
                // from the platform's bundled resources, so it must be packaged under exactly this
                // name.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("p6_1.gif"),
                    IsAnimationPlaying = true,
                    Aspect = Aspect.AspectFit,

                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Plancha"
            )
            {
                
                // Reached only when the value is exactly "Plancha"; the longer key "Plancha
                // frontal con elevación" is a different string under ==, fails this test and is
                // handled by its own branch further down.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("menu_logo.png"),
                    Aspect = Aspect.AspectFit,

                });

                // GIF for "Plancha". Every GIF in this chain repeats the same two settings,
                // animation on and AspectFit, so a change to how media is shown must be made in
                // each branch separately.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("p6_2.gif"),
                    IsAnimationPlaying = true,
                    Aspect = Aspect.AspectFit,

                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Sentadillas con descenso"
            )
            {
                
                // Logo for "Sentadillas con descenso"; since the whole string is compared,
                // "Sentadillas con barra" and "Sentadillas con máquina para remo" never land here
                // and reach their own branches later in the chain.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("menu_logo.png"),
                    Aspect = Aspect.AspectFit,

                });

                // GIF for this key. The same key also has branches in the description and caution
                // chains, so renaming it means changing all three comparisons together, or the
                // other sections go blank for it.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("p6_3.gif"),
                    IsAnimationPlaying = true,
                    Aspect = Aspect.AspectFit,

                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Elevaciones"
            )
            {
               
                // Matched only by the bare word "Elevaciones"; keys that start with it, such as
                // "Elevaciones de tronco en suelo" or "Elevaciones de pantorrilla sentado", are
                // different strings and go to their own branches.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("menu_logo.png"),
                    Aspect = Aspect.AspectFit,

                });

                // GIF for "Elevaciones". The third chain has no branch for this key, so its page
                // shows the IMPORTANTE heading with no caution text beneath it.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("p6_4.gif"),
                    IsAnimationPlaying = true,
                    Aspect = Aspect.AspectFit,

                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Elevaciones de tronco en suelo"
            )
            {
                
                // Logo for "Elevaciones de tronco en suelo". Comparing a null string with a
                // literal through == just gives false, so no null check is needed before any of
                // these tests.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("menu_logo.png"),
                    Aspect = Aspect.AspectFit,

                });

                // GIF for this key. Like every key from "Elevaciones" through "Flexión lateral del
                // tronco con banco", it gets description text from the second chain but nothing
                // from the third.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("p6_5.gif"),
                    IsAnimationPlaying = true,
                    Aspect = Aspect.AspectFit,

                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Encogimiento de pies en un banco"
            )
            {
                
                // Logo for "Encogimiento de pies en un banco" (singular "Encogimiento"). Each
                // branch builds its own Image objects, and nothing is cached between page
                // instances.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("menu_logo.png"),
                    Aspect = Aspect.AspectFit,

                });

                // GIF for this key; no WidthRequest or HeightRequest is set, so the image is sized
                // from the file itself within the width the stack allows.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("p6_6.gif"),
                    IsAnimationPlaying = true,
                    Aspect = Aspect.AspectFit,

                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Elevaciones del tronco, inclinado"
            )
            {
                
                // Logo for "Elevaciones del tronco, inclinado"; the comma and the space after it
                // are part of the compared string, so the caller must store the name with the same
                // punctuation.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("menu_logo.png"),
                    Aspect = Aspect.AspectFit,

                });

                // GIF for this key, added second, so it appears directly beneath the logo; with
                // zero spacing there is no gap between the two images.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("p6_7.gif"),
                    IsAnimationPlaying = true,
                    Aspect = Aspect.AspectFit,

                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Encogimientos con polea"
            )
            {
              
                // Logo for "Encogimientos con polea" (plural), which is distinct from
                // "Encogimiento de pies en un banco" and "Encogimiento de hombros con mancuernas";
                // each of those has its own branch.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("menu_logo.png"),
                    Aspect = Aspect.AspectFit,

                });

                // GIF for this key. Animation is switched on in the initializer, so no other code
                // has to start it after the page appears.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("p6_8.gif"),
                    IsAnimationPlaying = true,
                    Aspect = Aspect.AspectFit,

                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Elevación de piernas"
            )
            {
                
                // Logo for "Elevación de piernas". This test comes before "Elevación de piernas,
                // suspendido", but because == needs the whole string to match, swapping the two
                // branches would not change which one runs.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("menu_logo.png"),
                    Aspect = Aspect.AspectFit,

                });

                // GIF for this key; the description chain and the caution chain each have a branch
                // for the same string, so this exercise gets all three sections.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("p6_9.gif"),
                    IsAnimationPlaying = true,
                    Aspect = Aspect.AspectFit,

                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Elevación de rodillas en paralelas"
            )
            {
               
                // Logo for "Elevación de rodillas en paralelas". Each condition reads
                // Properties["ejer"] again, so a key near the end of this chain is looked up and
                // compared once for every earlier branch before it matches.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("menu_logo.png"),
                    Aspect = Aspect.AspectFit,

                });

                // GIF for this key. The page keeps no reference to it, so after this call it
                // exists only as a child of the stack.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("p6_10.gif"),
                    IsAnimationPlaying = true,
                    Aspect = Aspect.AspectFit,

                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Elevación de piernas, suspendido"
            )
            {
              
                // Logo for "Elevación de piernas, suspendido"; only the text after the comma tells
                // this key apart from the plain "Elevación de piernas" branch above.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("menu_logo.png"),
                    Aspect = Aspect.AspectFit,

                });

                // GIF for this key. The matching description is added much later, after the
                // DESCRIPCIÓN heading, because all media is added before any text.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("p6_11.gif"),
                    IsAnimationPlaying = true,
                    Aspect = Aspect.AspectFit,

                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Rotación de tronco con bastón"
            )
            {
               
                // Logo for "Rotación de tronco con bastón". == compares code units without Unicode
                // normalization, so an accented letter stored in decomposed form would not match
                // this literal.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("menu_logo.png"),
                    Aspect = Aspect.AspectFit,

                });

                // GIF for this key; like all media, it ends up above the exercise-name label that
                // the constructor adds after this chain finishes.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("p6_12.gif"),
                    IsAnimationPlaying = true,
                    Aspect = Aspect.AspectFit,

                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Flexión lateral con mancuerna"
            )
            {
               
                // Logo for "Flexión lateral con mancuerna" (singular "mancuerna"); "Flexión
                // alternada con mancuernas" and the other "Flexión ..." keys are separate strings
                // and cannot match here.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("menu_logo.png"),
                    Aspect = Aspect.AspectFit,

                });

                // GIF for this key. It has description text but no caution branch, so nothing
                // follows its IMPORTANTE heading.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("p6_13.gif"),
                    IsAnimationPlaying = true,
                    Aspect = Aspect.AspectFit,

                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Flexión lateral del tronco con banco"
            )
            {
               
                // Logo for "Flexión lateral del tronco con banco", the last key in the run whose
                // GIF names begin with p6_.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("menu_logo.png"),
                    Aspect = Aspect.AspectFit,

                });

                // GIF for this key. After this branch, the chain moves on to the keys whose GIF
                // names begin with p4_, using the same logo-then-GIF pattern.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("p6_14.gif"),
                    IsAnimationPlaying = true,
                    Aspect = Aspect.AspectFit,

                });
            }

            else if (Application.Current.Properties["ejer"] as string == "Flexión alternada con mancuernas"
            )
            {
               
                // Logo for "Flexión alternada con mancuernas". From this key onward, every key in
                // the chain, "Trote" included, also has a branch in the caution chain.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("menu_logo.png"),
                    Aspect = Aspect.AspectFit,

                });

                // GIF for this key, placed straight under the logo; the description and caution
                // texts for it come from the branches with the same string in the two later
                // chains.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("p4_1.gif"),
                    IsAnimationPlaying = true,
                    Aspect = Aspect.AspectFit,

                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Flexión con barra de agarre cerrado"
            )
            {
                
                // Logo for "Flexión con barra de agarre cerrado"; it differs from the next key
                // only in its last word, and comparing the full string keeps the two apart.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("menu_logo.png"),
                    Aspect = Aspect.AspectFit,

                });

                // GIF for this key. Both images are built with object initializers and added at
                // once; nothing else in the constructor refers to them afterwards.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("p4_2.gif"),
                    IsAnimationPlaying = true,
                    Aspect = Aspect.AspectFit,

                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Flexión con barra de agarre largo"
            )
            {
              
                // Logo for "Flexión con barra de agarre largo", the counterpart of the "agarre
                // cerrado" key above, selected only on an exact full-string match.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("menu_logo.png"),
                    Aspect = Aspect.AspectFit,

                });

                // GIF for this key; with AspectFit, a file whose shape differs from the space
                // given is letterboxed, not stretched.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("p4_3.gif"),
                    IsAnimationPlaying = true,
                    Aspect = Aspect.AspectFit,

                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Flexión de biceps cruzada con polea"
            )
            {
             
                // Logo for "Flexión de biceps cruzada con polea". This key spells biceps without
                // an accent, while "Flexiones para bíceps con polea alta" has one, so callers must
                // use each spelling exactly as it stands here.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("menu_logo.png"),
                    Aspect = Aspect.AspectFit,

                });

                // GIF for this key. The same unaccented spelling is used in the description and
                // caution chains, so all three sections match together for this value.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("p4_4.gif"),
                    IsAnimationPlaying = true,
                    Aspect = Aspect.AspectFit,

                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Flexión de concentración con mancuernas"
            )
            {
                
                // Logo for "Flexión de concentración con mancuernas"; the chain stops at the first
                // exact match, so later branches are not even tested once this one runs.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("menu_logo.png"),
                    Aspect = Aspect.AspectFit,

                });

                // GIF for this key, loaded through ImageSource.FromFile, which resolves the name
                // against each platform's packaged resources rather than a path on disk.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("p4_5.gif"),
                    IsAnimationPlaying = true,
                    Aspect = Aspect.AspectFit,

                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Flexión de martillo con mancuerna"
            )
            {
               
                // Logo for "Flexión de martillo con mancuerna"; the similar-sounding "Press de
                // martillo" is a different key with its own branch in the p1_ group further down.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("menu_logo.png"),
                    Aspect = Aspect.AspectFit,

                });

                // GIF for this key. Like every child, it belongs to the same stack, so it scrolls
                // together with the text sections below it.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("p4_6.gif"),
                    IsAnimationPlaying = true,
                    Aspect = Aspect.AspectFit,

                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Flexiones en predicador"
            )
            {
               
                // Logo for "Flexiones en predicador", written in the plural form "Flexiones",
                // unlike the "Flexión ..." keys just above it.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("menu_logo.png"),
                    Aspect = Aspect.AspectFit,

                });

                // GIF for this key; the caution chain has text for this key as well, placed under
                // the IMPORTANTE heading.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("p4_7.gif"),
                    IsAnimationPlaying = true,
                    Aspect = Aspect.AspectFit,

                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Flexiones para bíceps con polea alta"
            )
            {
              
                // Logo for "Flexiones para bíceps con polea alta", the last key whose GIF name
                // begins with p4_; note the accented bíceps here.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("menu_logo.png"),
                    Aspect = Aspect.AspectFit,

                });

                // GIF for this key. The next branch, "Trote", is the only one in this chain that
                // does not add the two images.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("p4_8.gif"),
                    IsAnimationPlaying = true,
                    Aspect = Aspect.AspectFit,

                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Trote"
            )
            {
              // For "Trote", this chain adds a line of text instead of the logo and GIF, at a
              // fixed size of 16 rather than a named size. The description chain adds the same
              // sentence again for this key, so it appears both above and below the exercise name.
              layout.Children.Add(new Label
                {
                    Text = "calentamiento ligero con trote",
                    TextColor = Color.Black,
                    HorizontalOptions = LayoutOptions.Center,
                    FontSize = 16
                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Barra \"Buenos dias\""
            )
            {
                
                // Logo for the key Barra "Buenos dias". The key contains literal double quotes,
                // written as \" inside the C# literal, and has no accent on dias, so the stored
                // value must have both exactly.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("menu_logo.png"),
                    Aspect = Aspect.AspectFit,

                });

                // GIF for this key, the first in the group whose file names begin with p2_.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("p2_1.gif"),
                    IsAnimationPlaying = true,
                    Aspect = Aspect.AspectFit,

                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Desplazamiento lateral (Agarre largo)"
            )
            {
                
                // Logo for "Desplazamiento lateral (Agarre largo)"; the parentheses and the
                // capital A are part of the compared text, and a lower-case "agarre" would not
                // match.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("menu_logo.png"),
                    Aspect = Aspect.AspectFit,

                });

                // GIF for this key; its description and caution text come from the branches with
                // the same string in the later chains.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("p2_2.gif"),
                    IsAnimationPlaying = true,
                    Aspect = Aspect.AspectFit,

                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Desplazamientos descendente para tríceps con barra V"
            )
            {
                // Logo for "Desplazamientos descendente para tríceps con barra V"; a similar key
                // ending "con polea" is handled separately in the p5_ group near the end of the
                // chain.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("menu_logo.png"),
                    Aspect = Aspect.AspectFit,

                });

                // GIF for this key. Its text sections are matched on the same full string,
                // including the trailing " V".
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("p2_3.gif"),
                    IsAnimationPlaying = true,
                    Aspect = Aspect.AspectFit,

                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Encogimiento de hombros con mancuernas"
            )
            {
               
                // Logo for "Encogimiento de hombros con mancuernas", a separate key from the two
                // "Encogimiento..." keys among the p6_ branches above.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("menu_logo.png"),
                    Aspect = Aspect.AspectFit,

                });

                // GIF for this key, added right after the logo so both sit at the top of the
                // scrollable stack.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("p2_4.gif"),
                    IsAnimationPlaying = true,
                    Aspect = Aspect.AspectFit,

                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Hiperextensión"
            )
            {
              
                // Logo for "Hiperextensión"; as a single word with an accent, it must be stored
                // with the same composed é for == to succeed.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("menu_logo.png"),
                    Aspect = Aspect.AspectFit,

                });

                // GIF for this key; the caution chain adds a short text for it later in the page.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("p2_5.gif"),
                    IsAnimationPlaying = true,
                    Aspect = Aspect.AspectFit,

                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Isométricos laterales bajos"
            )
            {
                // Logo for "Isométricos laterales bajos", selected only on an exact,
                // case-sensitive match of the whole string.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("menu_logo.png"),
                    Aspect = Aspect.AspectFit,

                });

                // GIF for this key. The same two image settings as every other branch apply, so it
                // animates and keeps its proportions.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("p2_6.gif"),
                    IsAnimationPlaying = true,
                    Aspect = Aspect.AspectFit,

                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Peso muerto"
            )
            {
                // Logo for "Peso muerto". Since a branch runs only after every earlier condition
                // has failed, keys further down the chain cost more comparisons, though the result
                // does not depend on branch order.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("menu_logo.png"),
                    Aspect = Aspect.AspectFit,

                });

                // GIF for this key; its long description, added by the second chain, wraps over
                // several lines within the page width.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("p2_7.gif"),
                    IsAnimationPlaying = true,
                    Aspect = Aspect.AspectFit,

                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Remo en polea baja"
            )
            {
              
                // Logo for "Remo en polea baja", one of three "Remo ..." keys in the p2_ group,
                // each with its own exact test.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("menu_logo.png"),
                    Aspect = Aspect.AspectFit,

                });

                // GIF for this key, added beneath the logo in the same stack.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("p2_8.gif"),
                    IsAnimationPlaying = true,
                    Aspect = Aspect.AspectFit,

                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Remo inclinado con barra"
            )
            {
                // Logo for "Remo inclinado con barra"; it differs from the next key, "Remo
                // inclinado con mancuerna (un brazo)", only after the word "con".
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("menu_logo.png"),
                    Aspect = Aspect.AspectFit,

                });

                // GIF for this key; its description text is shorter than most and has no breathing
                // cues, but its caution text is added as usual.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("p2_9.gif"),
                    IsAnimationPlaying = true,
                    Aspect = Aspect.AspectFit,

                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Remo inclinado con mancuerna (un brazo)"
            )
            {
               
                // Logo for "Remo inclinado con mancuerna (un brazo)"; the parenthesised part must
                // be present in the stored value for this branch to run.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("menu_logo.png"),
                    Aspect = Aspect.AspectFit,

                });

                // GIF for this key, the tenth file in the p2_ group.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("p2_10.gif"),
                    IsAnimationPlaying = true,
                    Aspect = Aspect.AspectFit,

                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Tracciones con agarre corto"
            )
            {
              
                // Logo for "Tracciones con agarre corto", which pairs with the "agarre largo" key
                // that follows and is told apart from it by the last word.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("menu_logo.png"),
                    Aspect = Aspect.AspectFit,

                });

                // GIF for this key; the page shows it above the name, description and caution
                // sections.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("p2_11.gif"),
                    IsAnimationPlaying = true,
                    Aspect = Aspect.AspectFit,

                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Tracciones con agarre largo"
            )
            {
             
                // Logo for "Tracciones con agarre largo", the last key whose GIF name begins with
                // p2_.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("menu_logo.png"),
                    Aspect = Aspect.AspectFit,

                });

                // GIF for this key. The next branches move to the group whose GIF names begin with
                // p3_.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("p2_12.gif"),
                    IsAnimationPlaying = true,
                    Aspect = Aspect.AspectFit,

                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Elevación frontal con mancuernas"
            )
            {
             
                // Logo for "Elevación frontal con mancuernas", the first key in the p3_ group; it
                // shares its opening word with several keys but matches only as a whole string.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("menu_logo.png"),
                    Aspect = Aspect.AspectFit,

                });

                // GIF for this key; like every GIF here, it animates because IsAnimationPlaying is
                // set in the initializer.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("p3_1.gif"),
                    IsAnimationPlaying = true,
                    Aspect = Aspect.AspectFit,

                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Elevación inclinada con mancuernas"
            )
            {
               
                // Logo for "Elevación inclinada con mancuernas"; "Elevación lateral inclinado con
                // mancuernas" is a separate key handled in the next branch.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("menu_logo.png"),
                    Aspect = Aspect.AspectFit,

                });

                // GIF for this key, which comes second so the logo stays at the very top.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("p3_2.gif"),
                    IsAnimationPlaying = true,
                    Aspect = Aspect.AspectFit,

                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Elevación lateral inclinado con mancuernas"
            )
            {
              
                // Logo for "Elevación lateral inclinado con mancuernas", matched exactly, with the
                // masculine "inclinado" as written.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("menu_logo.png"),
                    Aspect = Aspect.AspectFit,

                });

                // GIF for this key; its texts are added by the branches with the same spelling in
                // the two later chains.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("p3_3.gif"),
                    IsAnimationPlaying = true,
                    Aspect = Aspect.AspectFit,

                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Flexiones con elevación lateral"
            )
            {
               
                // Logo for "Flexiones con elevación lateral", a plural "Flexiones" key placed in
                // the p3_ group rather than with the p4_ flexion keys.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("menu_logo.png"),
                    Aspect = Aspect.AspectFit,

                });

                // GIF for this key, loaded from the p3_ group of bundled files.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("p3_4.gif"),
                    IsAnimationPlaying = true,
                    Aspect = Aspect.AspectFit,

                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Plancha frontal con elevación"
            )
            {
             
                // Logo for "Plancha frontal con elevación"; it is never caught by the earlier
                // "Plancha" test, because == compares whole strings and not prefixes.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("menu_logo.png"),
                    Aspect = Aspect.AspectFit,

                });

                // GIF for this key; its own description and caution texts follow later, separate
                // from those of "Plancha".
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("p3_5.gif"),
                    IsAnimationPlaying = true,
                    Aspect = Aspect.AspectFit,

                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Press de hombros con mancuernas"
            )
            {
               
                // Logo for "Press de hombros con mancuernas", one of several "Press de ..." keys,
                // each told apart only by its full text.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("menu_logo.png"),
                    Aspect = Aspect.AspectFit,

                });

                // GIF for this key, added after the logo as in every two-image branch.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("p3_6.gif"),
                    IsAnimationPlaying = true,
                    Aspect = Aspect.AspectFit,

                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Press de hombros en máquina Smith por detrás del cuello"
            )
            {
              
                // Logo for "Press de hombros en máquina Smith por detrás del cuello", the longest
                // key in this group; the stored value must match it character for character.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("menu_logo.png"),
                    Aspect = Aspect.AspectFit,

                });

                // GIF for this key; the image keeps its proportions within the width of the stack.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("p3_7.gif"),
                    IsAnimationPlaying = true,
                    Aspect = Aspect.AspectFit,

                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Remo vertical con barra"
            )
            {
               
                // Logo for "Remo vertical con barra", the last key whose GIF name begins with p3_.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("menu_logo.png"),
                    Aspect = Aspect.AspectFit,

                });

                // GIF for this key. The branches after it, marked "Pierna" in the code, use GIF
                // names that begin with p7_.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("p3_8.gif"),
                    IsAnimationPlaying = true,
                    Aspect = Aspect.AspectFit,

                });
            }
            //Pierna
            else if (Application.Current.Properties["ejer"] as string == "Elevaciones de pantorrilla sentado"
            )
            {
              
                // Logo for "Elevaciones de pantorrilla sentado", the first key in the p7_ group;
                // it is not caught by the earlier bare "Elevaciones" test, which needs an exact
                // match.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("menu_logo.png"),
                    Aspect = Aspect.AspectFit,

                });

                // GIF for this key. In the caution chain, this key's branch adds a label with no
                // text.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("p7_1.gif"),
                    IsAnimationPlaying = true,
                    Aspect = Aspect.AspectFit,

                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Estocadas paso a paso con mancuernas"
            )
            {
              
                // Logo for "Estocadas paso a paso con mancuernas", matched only on this exact
                // phrase.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("menu_logo.png"),
                    Aspect = Aspect.AspectFit,

                });

                // GIF for this key; its description follows the same "Posición inicial:" form used
                // by most keys.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("p7_2.gif"),
                    IsAnimationPlaying = true,
                    Aspect = Aspect.AspectFit,

                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Extensión de piernas"
            )
            {
             
                // Logo for "Extensión de piernas"; it is a different key from "Extensión
                // horizontal con mancuernas" in the p1_ group.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("menu_logo.png"),
                    Aspect = Aspect.AspectFit,

                });

                // GIF for this key, shown above the name and description labels.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("p7_3.gif"),
                    IsAnimationPlaying = true,
                    Aspect = Aspect.AspectFit,

                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Flexión de pierna invertido"
            )
            {
                // Logo for "Flexión de pierna invertido", compared against the whole string,
                // including the masculine ending as written.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("menu_logo.png"),
                    Aspect = Aspect.AspectFit,

                });

                // GIF for this key, the fourth file in the p7_ group.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("p7_4.gif"),
                    IsAnimationPlaying = true,
                    Aspect = Aspect.AspectFit,

                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Press de piernas sentado"
            )
            {
               
                // Logo for "Press de piernas sentado", one of the "Press ..." keys, which are kept
                // apart only by their full text.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("menu_logo.png"),
                    Aspect = Aspect.AspectFit,

                });

                // GIF for this key; its fairly long description wraps inside its label further
                // down the page.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("p7_5.gif"),
                    IsAnimationPlaying = true,
                    Aspect = Aspect.AspectFit,

                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Sentadillas con barra"
            )
            {
               
                // Logo for "Sentadillas con barra"; it does not share a branch with "Sentadillas
                // con descenso" from the p6_ group, because each needs its own exact match.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("menu_logo.png"),
                    Aspect = Aspect.AspectFit,

                });

                // GIF for this key, added second so the logo stays on top.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("p7_6.gif"),
                    IsAnimationPlaying = true,
                    Aspect = Aspect.AspectFit,

                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Sentadillas con máquina para remo"
            )
            {
               
                // Logo for "Sentadillas con máquina para remo", the last key whose GIF name begins
                // with p7_.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("menu_logo.png"),
                    Aspect = Aspect.AspectFit,

                });

                // GIF for this key. The following branches switch to the group whose GIF names
                // begin with p1_.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("p7_7.gif"),
                    IsAnimationPlaying = true,
                    Aspect = Aspect.AspectFit,

                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Aperturas con mancuernas"
            )
            {
               
                // Logo for "Aperturas con mancuernas", the first key in the p1_ group, matched
                // exactly as written.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("menu_logo.png"),
                    Aspect = Aspect.AspectFit,

                });

                // GIF for this key; the description and caution chains each have a branch with
                // this same string.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("p1_1.gif"),
                    IsAnimationPlaying = true,
                    Aspect = Aspect.AspectFit,

                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Aperturas de pecho con polea"
            )
            {
                
                // Logo for "Aperturas de pecho con polea", told apart from the previous key by
                // everything after "Aperturas".
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("menu_logo.png"),
                    Aspect = Aspect.AspectFit,

                });

                // GIF for this key, added beneath the logo with no gap because the stack spacing
                // is zero.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("p1_2.gif"),
                    IsAnimationPlaying = true,
                    Aspect = Aspect.AspectFit,

                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Extensión horizontal con mancuernas"
            )
            {
                
                // Logo for "Extensión horizontal con mancuernas"; it is unrelated to "Extensión de
                // piernas" as far as matching goes.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("menu_logo.png"),
                    Aspect = Aspect.AspectFit,

                });

                // GIF for this key, the third file in the p1_ group.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("p1_3.gif"),
                    IsAnimationPlaying = true,
                    Aspect = Aspect.AspectFit,

                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Peck Deck (Crucifijos)"
            )
            {
               
                // Logo for "Peck Deck (Crucifijos)"; the mixed capitals and the parenthesised part
                // must match the stored value exactly.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("menu_logo.png"),
                    Aspect = Aspect.AspectFit,

                });

                // GIF for this key; its shorter caution text is added later by the third chain.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("p1_4.gif"),
                    IsAnimationPlaying = true,
                    Aspect = Aspect.AspectFit,

                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Press de banco inclinado con máquina Smith"
            )
            {
              
                // Logo for "Press de banco inclinado con máquina Smith", which differs from "Press
                // de banco plano con barra" in the middle of the string; full-string equality
                // keeps them apart.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("menu_logo.png"),
                    Aspect = Aspect.AspectFit,

                });

                // GIF for this key, animated and fitted like the rest.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("p1_5.gif"),
                    IsAnimationPlaying = true,
                    Aspect = Aspect.AspectFit,

                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Press de banco plano con barra"
            )
            {
                
                // Logo for "Press de banco plano con barra", matched only on this full text.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("menu_logo.png"),
                    Aspect = Aspect.AspectFit,

                });

                // GIF for this key, added after the logo to keep the order used by every two-image
                // branch.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("p1_6.gif"),
                    IsAnimationPlaying = true,
                    Aspect = Aspect.AspectFit,

                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Press de martillo"
            )
            {
               
                // Logo for "Press de martillo"; "Flexión de martillo con mancuerna" is a separate
                // key in the p4_ group.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("menu_logo.png"),
                    Aspect = Aspect.AspectFit,

                });

                // GIF for this key, the seventh file in the p1_ group.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("p1_7.gif"),
                    IsAnimationPlaying = true,
                    Aspect = Aspect.AspectFit,

                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Press de pecho con mancuernas"
            )
            {
              
                // Logo for "Press de pecho con mancuernas"; the next key, "Press de pecho
                // inclinado con barra", is told apart by the text after "pecho".
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("menu_logo.png"),
                    Aspect = Aspect.AspectFit,

                });

                // GIF for this key, fitted to the width of the stack.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("p1_8.gif"),
                    IsAnimationPlaying = true,
                    Aspect = Aspect.AspectFit,

                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Press de pecho inclinado con barra"
            )
            {
                
                // Logo for "Press de pecho inclinado con barra", the last key whose GIF name
                // begins with p1_.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("menu_logo.png"),
                    Aspect = Aspect.AspectFit,

                });

                // GIF for this key. The remaining branches use GIF names that begin with p5_.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("p1_9.gif"),
                    IsAnimationPlaying = true,
                    Aspect = Aspect.AspectFit,

                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Barra paralela"
            )
            {
          
                // Logo for "Barra paralela"; it does not overlap with the key Barra "Buenos dias",
                // because == compares the whole string.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("menu_logo.png"),
                    Aspect = Aspect.AspectFit,

                });

                // GIF for this key, the first in the p5_ group.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("p5_1.gif"),
                    IsAnimationPlaying = true,
                    Aspect = Aspect.AspectFit,

                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Desplazamientos descendente para tríceps con polea"
            )
            {
               
                // Logo for "Desplazamientos descendente para tríceps con polea"; it differs from
                // the "con barra V" key in the p2_ group only at the end.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("menu_logo.png"),
                    Aspect = Aspect.AspectFit,

                });

                // GIF for this key, shown above its description and caution texts.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("p5_2.gif"),
                    IsAnimationPlaying = true,
                    Aspect = Aspect.AspectFit,

                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Flexiones de tríceps inversa"
            )
            {
               
                // Logo for "Flexiones de tríceps inversa", matched on the exact phrase with the
                // accented tríceps.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("menu_logo.png"),
                    Aspect = Aspect.AspectFit,

                });

                // GIF for this key, the third file in the p5_ group.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("p5_3.gif"),
                    IsAnimationPlaying = true,
                    Aspect = Aspect.AspectFit,

                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Patada para tríceps con mancuernas"
            )
            {
               // Logo for "Patada para tríceps con mancuernas", selected only when every earlier
               // condition in the chain has failed.
               layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("menu_logo.png"),
                    Aspect = Aspect.AspectFit,

                });

                // GIF for this key, added second so it appears under the logo.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("p5_4.gif"),
                    IsAnimationPlaying = true,
                    Aspect = Aspect.AspectFit,

                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Press en banco con mancuernas de agarre cerrado"
            )
            {
              
                // Logo for "Press en banco con mancuernas de agarre cerrado"; note "en banco",
                // which differs from the "Press de banco ..." keys in the p1_ group.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("menu_logo.png"),
                    Aspect = Aspect.AspectFit,

                });

                // GIF for this key; its texts in the later chains are matched on the same long
                // string.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("p5_5.gif"),
                    IsAnimationPlaying = true,
                    Aspect = Aspect.AspectFit,

                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Press francés de pie con barra"
            )
            {
               
                // Logo for "Press francés de pie con barra", matched exactly, including the accent
                // in francés.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("menu_logo.png"),
                    Aspect = Aspect.AspectFit,

                });

                // GIF for this key, the sixth file in the p5_ group.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("p5_6.gif"),
                    IsAnimationPlaying = true,
                    Aspect = Aspect.AspectFit,

                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Skull crusher (tritura cráneos)"
            )
            {
                // Logo for "Skull crusher (tritura cráneos)", the last branch of the first chain;
                // any value that fails this test as well gets no media at all.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("menu_logo.png"),
                    Aspect = Aspect.AspectFit,

                });

                // GIF for the last key. After the chain ends, the constructor always adds the text
                // section, whatever matched.
                layout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("p5_7.gif"),
                    IsAnimationPlaying = true,
                    Aspect = Aspect.AspectFit,

                });
            }

            //Descripción
            layout.Children.Add(new Label
            {
                Text = " ",
                TextColor = Color.Transparent,
                HorizontalOptions = LayoutOptions.Center,
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label))
            });

            // Shows the stored "ejer" value as the bold name of the exercise; if the value was not
            // a string, Text is null and the label shows nothing. It follows a label holding one
            // space in a transparent colour, which takes up a line of height as a gap below the
            // media without showing any text.
            layout.Children.Add(new Label
            {
                Text = Application.Current.Properties["ejer"] as string,
                TextColor = Color.Black,
                HorizontalOptions = LayoutOptions.Center,
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                FontAttributes = FontAttributes.Bold
            });

            // Section heading for the instructions. It uses a fixed size of 12 and the colour
            // given by the hex string, unlike the IMPORTANTE heading, which uses the medium named
            // size in black.
            layout.Children.Add(new Label
            {
                Text = "DESCRIPCIÓN",
                TextColor = Color.FromHex("#204779"),
                HorizontalOptions = LayoutOptions.Center,
                FontSize = 12,
                FontAttributes = FontAttributes.Bold
            });

            // Adds a bold medium-size label with no text between the DESCRIPCIÓN heading and the
            // instruction text chosen by the chain below.
            layout.Children.Add(new Label
            {
                Text = "",
                TextColor = Color.Black,
                HorizontalOptions = LayoutOptions.Center,
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                FontAttributes = FontAttributes.Bold
            });

            // Second chain: adds one block of instructions for the current key as a black label
            // with a fixed size of 16, centred and wrapping across lines. It has a branch for
            // every key the first chain tests, so any known exercise gets a description. An
            // unknown key adds nothing here, and the blank labels of the caution section follow
            // the heading directly.
            if (Application.Current.Properties["ejer"] as string == "Elevación vertical de piernas/rodillas"
            )
            {
                 // Instructions for "Elevación vertical de piernas/rodillas", in the "Posición
                 // inicial:" form that most keys use; the whole text is one literal placed in a
                 // single label.
                 layout.Children.Add(new Label
                 {
                     Text = "Posición inicial: recargue su espalda en el respaldo. Sostenga rectas las piernas ligeramente hacia adelante. Levante las piernas y flexione las rodillas mientras exhala. Evite mover su espalda baja. Vuelva a la posición inicial mientras inhala.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Plancha"
            )
            {
                 // Instructions for "Plancha"; reached only on an exact match, so "Plancha frontal
                 // con elevación" gets its own text further down.
                 layout.Children.Add(new Label
                 {
                     Text = "Posición inicial: Solo inclínese cuando los antebrazoz y los dedos de los pies estén en el piso. mantenga la espalda y las rodillas rectas.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Sentadillas con descenso"
            )
            {
              // Instructions for "Sentadillas con descenso". This literal is the same text as the
              // one in the "Elevación vertical de piernas/rodillas" branch, and each copy has to
              // be edited on its own.
              layout.Children.Add(new Label
                {
                    Text = "Posición inicial: recargue su espalda en el respaldo. Sostenga rectas las piernas ligeramente hacia adelante. Levante las piernas y flexione las rodillas mientras exhala. Evite mover su espalda baja. Vuelva a la posición inicial mientras inhala.",
                    TextColor = Color.Black,
                    HorizontalOptions = LayoutOptions.Center,
                    FontSize = 16
                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Elevaciones"
            )
            {
                 // Instructions for "Elevaciones". This text begins with "Instrucciones:" and uses
                 // \n to break it into separate lines within one label, the form shared by the
                 // keys up to "Flexión lateral del tronco con banco".
                 layout.Children.Add(new Label
                 {
                     Text = "Instrucciones: \nAcostado con las manos detrás de la cabeza, rodillas flexionadas: inspirar y separar los hombros del suelo acercando las rodillas a la cabeza mediante una flexion de columna. Espirar al final del movimiento. \nLos encogimientos abdominales se denominan crunch en el argot culturista.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Elevaciones de tronco en suelo"
            )
            {
                 // Instructions for "Elevaciones de tronco en suelo", with \n line breaks
                 // separating the setup from the movement inside one label.
                 layout.Children.Add(new Label
                 {
                     Text = "Instrucciones: \nAcostado boca arriba, rodillas flexionadas, pies en el suelo y manos detrás de la cabeza: \nInspirar y elevar el tronco accionando la espalda. Espirar al final del movimiento y regresar a la posición inicial, pero esta vez sin apoyar el tronco en el suelo.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Encogimiento de pies en un banco"
            )
            {
                 // Instructions for "Encogimiento de pies en un banco"; like the other
                 // "Instrucciones:" texts, this key gets no caution text from the third chain.
                 layout.Children.Add(new Label
                 {
                     Text = "Instrucciones: \nPiernas apoyadas en un banco, tronco en el suelo y las manos detrás de la cabeza: \n Inspirar y separar los hombros del suelo flexionando la espalda intentando tocar las rodillas con la cabeza. Espirar al finalizar el movimiento.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Elevaciones del tronco, inclinado"
            )
            {
                 // Instructions for "Elevaciones del tronco, inclinado"; the 20-degree limit
                 // appears only as text here and is not used anywhere in the code.
                 layout.Children.Add(new Label
                 {
                     Text = "Instrucciones: \nSentado en el banco con los pies fijados bajo los cojines, manos detrás de la nunca, inspirar e inclinar el tronco sin sobrepasar los 20 grados. \nElevarse y flexionar ligeramente la espalda para de esta forma localizar mejor el trabajo sobre el recto mayor, Espirar al finalizar el movimiento.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Encogimientos con polea"
            )
            {
                // Instructions for "Encogimientos con polea"; \n splits the heading, the setup and
                // the movement into three lines.
                layout.Children.Add(new Label
                {
                    Text = "Instrucciones: \nDe rodillas con la barra o cuerda detrás de la nuca:\nInspirar y flexionar la columna. Espirar durante la ejecución.",
                    TextColor = Color.Black,
                    HorizontalOptions = LayoutOptions.Center,
                    FontSize = 16
                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Elevación de piernas"
            )
            {
                 // Instructions for "Elevación de piernas", separate from the "suspendido" key
                 // even though the two names share a prefix.
                 layout.Children.Add(new Label
                 {
                     Text = "Instrucciones: \nEstirado en una plancha inclinada. manos agarradas a los barrotes:\nElevar las piernas hasta la horizontal y luego separar la pelvis flexionando la columna para intentar tocar la cabeza con las rodillas.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Elevación de rodillas en paralelas"
            )
            {
                // Instructions for "Elevación de rodillas en paralelas", including a variant
                // paragraph; the whole text stays in one label, which wraps it.
                layout.Children.Add(new Label
                {
                    Text = "Instrucciones: \nEspalda fija y apoyado sobre los codos:\nInspirar y subir las rodillas hacia el pecho flexionando la espalda para contraer el abdomen. Espirar al final del movimiento. Variante: para intensificar el esfuerzo, el movimiento puede realizarse conlas piernas extendidas, esto requiere una importante felxibilidad.",
                    TextColor = Color.Black,
                    HorizontalOptions = LayoutOptions.Center,
                    FontSize = 16
                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Elevación de piernas, suspendido"
            )
            {
                 // Instructions for "Elevación de piernas, suspendido", matched by the full name
                 // including the comma.
                 layout.Children.Add(new Label
                 {
                     Text = "Instrucciones: \nSuspendido en barra fija:\nInspirar y subir las rodillas lo más alto posible procurando acercar el pubis al esternon mediante una flexión de columna. Espirar al final del movimiento.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Rotación de tronco con bastón"
            )
            {
                // Instructions for "Rotación de tronco con bastón", broken by \n after the heading
                // and after the setup sentence.
                layout.Children.Add(new Label
                {
                    Text = "Instrucciones: \nDe pie o sentado, piernas separadas, un bastón colocado al nivel de los trapecios por encima del deltoides, manos apoyadas sobre el bastón sin apretar demasiado:\nRealizar rotaciones de tronco hacia un lado y luego hacia el otro, manteniendo el bastón inmovil.",
                    TextColor = Color.Black,
                    HorizontalOptions = LayoutOptions.Center,
                    FontSize = 16
                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Flexión lateral con mancuerna"
            )
            {
                 // Instructions for "Flexión lateral con mancuerna"; the text tells the user to
                 // alternate sides, which the screen does not track.
                 layout.Children.Add(new Label
                 {
                     Text = "Instrucciones: \nDe pie con las piernas separadas ligeramente, poner un brazo detrás de la cabeza y una mancuerna en una mano:\nRealizar una flexión del tronco del lado posterior a la mancuerna y volver a la posición inicial o efectuando una flexión pasiva del tronco. Alternar series cambiando la mancuerna de lado.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Flexión lateral del tronco con banco"
            )
            {
                // Instructions for "Flexión lateral del tronco con banco", the last key in the
                // "Instrucciones:" group; the following keys return to the "Posición inicial:"
                // form.
                layout.Children.Add(new Label
                {
                    Text = "Instrucciones: \nEste ejercicio se realiza en el banco previsto inicialmente para extensiones lumbares.\nApoyar la cadera en el banco, el tronco en el vacio, manos detrás de la cabeza y los pies fijos bajo los cojines: Efectuar flexiones laterales hacia arriba.",
                    TextColor = Color.Black,
                    HorizontalOptions = LayoutOptions.Center,
                    FontSize = 16
                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Flexión alternada con mancuernas"
            )
            {
                 // Instructions for "Flexión alternada con mancuernas"; from here on, every key
                 // also gets a caution text from the third chain.
                 layout.Children.Add(new Label
                 {
                     Text = "Posición inicial: mantenga las rodillas juntas, la espalda recta. Cuando exhale, levante una mancuerna, cuando inhale, vuelva a la posición inicial. Repetir con el otro brazo.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Flexión con barra de agarre cerrado"
            )
            {
                 // Instructions for "Flexión con barra de agarre cerrado", kept apart from the
                 // "agarre largo" text below by the exact-match test.
                 layout.Children.Add(new Label
                 {
                     Text = "Posición inicial: de pie con las rodillas flexionadas, el cuerpo ligeramente inclinado hacia adelante con los pies separados a la extensión de los hombros. Eleve la barra Z mientras exhala, baje la barra Z mientras inhala.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Flexión con barra de agarre largo"
            )
            {
                // Instructions for "Flexión con barra de agarre largo", a longer literal that the
                // label wraps to the page width.
                layout.Children.Add(new Label
                {
                    Text = "Posición inicial: de pie con las rodillas flexionadas y los pies separados a la extensión de los hombros, el cuerpo ligeramente inclinado hacia delante, mantenga la barra con los brazos abiertos más que la extensión de los hombros. Levante una barra Z mientras exhala, baje la barra Z mientras inhala.",
                    TextColor = Color.Black,
                    HorizontalOptions = LayoutOptions.Center,
                    FontSize = 16
                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Flexión de biceps cruzada con polea"
            )
            {
                 // Instructions for "Flexión de biceps cruzada con polea", reached through the
                 // same unaccented spelling used in the other two chains.
                 layout.Children.Add(new Label
                 {
                     Text = "Posición inicial: De pie, sostenga las agarraderas con las palmas hacia abajo. Cuando exhale, flexione los brazos hacia la cabeza y gire las manos hacia el suelo. No mueva los codos. Cuando inhale, vuelva a la posición inicial.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Flexión de concentración con mancuernas"
            )
            {
                 // Instructions for "Flexión de concentración con mancuernas", added as a single
                 // wrapped label.
                 layout.Children.Add(new Label
                 {
                     Text = "Posición inicial: Sentado en el banco, un brazo perpendicular al piso, su codo un poco flexionado, mueva la mano hacia usted. Mientras exhala, flexione su brazo y girelo hacia arriba a la posición superior. Vuelva a la posición inicial cuando inhale.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Flexión de martillo con mancuerna"
            )
            {
                 // Instructions for "Flexión de martillo con mancuerna"; the "3/4" and "un
                 // segundo" are plain text and are not used by any timing logic.
                 layout.Children.Add(new Label
                 {
                     Text = "Posición inicial: De pie sosteniendo las mancuernas y sus manos encontrándose. Cuando exhale, levante una mancuerna a no más de 3/4 de altura, sosténgala durante un segundo y baje la mancuerna mientras inhala. Cambie de brazo.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Flexiones en predicador"
            )
            {
                 // Instructions for "Flexiones en predicador", matched on the plural form as
                 // written.
                 layout.Children.Add(new Label
                 {
                     Text = "Posición inicial: Sentado en el banco, sostenga la barra Z a la altura de los hombros. Levante la barra Z mientras exhala. Vuelva a la posición inicial mientras inhala. Evite movimientos bruscos.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Flexiones para bíceps con polea alta"
            )
            {
                 // Instructions for "Flexiones para bíceps con polea alta", matched with the
                 // accented bíceps, unlike the cross-pulley key above.
                 layout.Children.Add(new Label
                 {
                     Text = "Posición inicial: En cunclillas, con las rodillas juntas, ponga los codos sobre las rodillas e incline la cabeza hacia abajo. extienda los brazos mientras exhala. vuelva a la posición inicial cuando inhale.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Trote"
            )
            {
                // Text for "Trote"; it is the same sentence the first chain already placed at the
                // top of the page for this key.
                layout.Children.Add(new Label
                {
                    Text = "calentamiento ligero con trote",
                    TextColor = Color.Black,
                    HorizontalOptions = LayoutOptions.Center,
                    FontSize = 16
                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Barra \"Buenos dias\""
            )
            {
                 // Instructions for Barra "Buenos dias"; the condition includes the escaped
                 // quotes, so the key must contain real double-quote characters.
                 layout.Children.Add(new Label
                 {
                     Text = "Posición inicial: de pie con los pies separados a la altura de los hombros, coloque la barra sobre los hombros detrás de la cabeza, las rodillas flexionadas un poco, espalda arqueada,  incline el torso hacia delante mientras inhala - casi hasta que quede paralelo al pis. Vuelva a la posición inicial mientras exhala.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Desplazamiento lateral (Agarre largo)"
            )
            {
                 // Instructions for "Desplazamiento lateral (Agarre largo)", one of the longer
                 // literals, wrapped inside its label.
                 layout.Children.Add(new Label
                 {
                     Text = "Posición inicial: Siéntese con las rodillas fijas por un rodillo, de manera que los pies estén en contacto total con el piso. Mantenga su espalda un poco hacia atrás, sujete la agarradera doble tipo D, la parte inferior de la espalda deberá estar ligeramente flexionada todo el tiempo. Tire las agarraderas hacia la parte superior del pecho mientras exhala. Vuelva a la posición inicial mientras inhala.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Desplazamientos descendente para tríceps con barra V"
            )
            {
                // Instructions for "Desplazamientos descendente para tríceps con barra V", kept in
                // its own literal and matched on the full name.
                layout.Children.Add(new Label
                {
                    Text = "Posición inicial: Siéntese con las rodillas fijas por un rodillo, de manera que los pies estén en contacto total con el piso. Mantenga su espalda un poco hacia atrás, sujete la agarradera doble tipo D, La parte inferior de la espalda deberá estar ligeramente flexionada todo el tiempo. Tire la agarradera hacia la parte superior del pecho mientras exhala. VUelva a la posición inicial mientras inhala.",
                    TextColor = Color.Black,
                    HorizontalOptions = LayoutOptions.Center,
                    FontSize = 16
                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Encogimiento de hombros con mancuernas"
            )
            {
                 // Instructions for "Encogimiento de hombros con mancuernas", added as one
                 // centred, wrapped label.
                 layout.Children.Add(new Label
                 {
                     Text = "Posición inicial: de pie sosteniendo las mancuernas, mantenga los brazos a lo largo de su torso, levante sus hombros tanto como sea posible, mientras exhala. Espere un segudno y vuelva a la posición inicial mientras inhala.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Hiperextensión"
            )
            {
                 // Instructions for "Hiperextensión"; the parentheses inside the text are ordinary
                 // characters with no effect on layout.
                 layout.Children.Add(new Label
                 {
                     Text = "Posición inicial: cruce las manos sobre el pecho, fije los pies en la plataforma. Coloque sus piernas y la parte superior del cuerpo en una sola linea. Flexione la parte superior de su cuerpo hacia el suelo (tanto como pueda) mientras inhala. Vuelva a la posición inicial mientras exhala.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Isométricos laterales bajos"
            )
            {
                // Instructions for "Isométricos laterales bajos"; the dash in the text is part of
                // the literal.
                layout.Children.Add(new Label
                {
                    Text = "Posición inicial: sentado en la máquina, arquee la espalda. Cuando exhale - tire la agarradera hacia su torso. Mantenga esta posición durante un segundo. Vueva a la posición inicial.",
                    TextColor = Color.Black,
                    HorizontalOptions = LayoutOptions.Center,
                    FontSize = 16
                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Peso muerto"
            )
            {
                 // Instructions for "Peso muerto", one of the longest descriptions; the ScrollView
                 // added at the end lets it be read on small screens.
                 layout.Children.Add(new Label
                 {
                     Text = "Posición inicial: de pie con las rodillas flexionadas un poco y los pies paralelos a la altura de los hombros o poco menos, esplada levemente arqueada y es necesario flexionar su torso un poco hacia adelante. Sostenga la barra con un agarre diferente. Cuando exhale, despacio y uniformemente levante la barra y su pelvis, el torso paralelo con la barra. Cuando inhale, baje la barra hasta que toque el piso (pero no la suelte).",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Remo en polea baja"
            )
            {
                 // Instructions for "Remo en polea baja", matched before the two "Remo inclinado"
                 // keys but only on an exact match.
                 layout.Children.Add(new Label
                 {
                     Text = "Posición inicial: siéntese con las rodillas ligeramente flexionadas, mantenga toda la espalda perpendicular al suelo, sostenga la agarradera. Cuando exhale - tire de la agarradera hacia abajo y ligeramente mueva la parte superior del cuerpo hacia atrás, arquee la espalda baja un poco. Vuelva a la posición inicial cuando inhale.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Remo inclinado con barra"
            )
            {
                 // Instructions for "Remo inclinado con barra"; this text gives only the starting
                 // position.
                 layout.Children.Add(new Label
                 {
                     Text = "Posición inicial: de pie con las rodillas flexionadas un poco y los pies a la altura de los hombros, espalda levemente arqueada y es necesario flexionar su torso un poco hacia adelante.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Remo inclinado con mancuerna (un brazo)"
            )
            {
                 // Instructions for "Remo inclinado con mancuerna (un brazo)", reached only when
                 // the parenthesised part is in the stored value.
                 layout.Children.Add(new Label
                 {
                     Text = "Posición inicial: Coloque su rodilla y su brazo recto en el banco, incline su cuerpo hacia adelante, casi paralelo al suelo; su espalda arqueada un poco y la otra mano sosteniendo la mancuerna. Cuando exhale, flexione el braso y tire de la mancuerna hacia la pelvis. Mantenga esta posición durante un segundo. Luego lentamente enderece el brazo a medida que inhala.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Tracciones con agarre corto"
            )
            {
                 // Instructions for "Tracciones con agarre corto", added as one label under the
                 // DESCRIPCIÓN heading.
                 layout.Children.Add(new Label
                 {
                     Text = "Posición inicial: Sostenga una barra con agarre estrecho sobre sus palmas, resista en la barra. Cuando levante el cuerpo - exhale, cuando regrese a su posición inicial - inhale.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Tracciones con agarre largo"
            )
            {
                // Instructions for "Tracciones con agarre largo"; it has its own caution text
                // added by the third chain.
                layout.Children.Add(new Label
                {
                    Text = "Posición inicial: sosténgase de la barra; sujétese abriendo más los brazos que la extensión de sus hombros, arquee la espalda. Alcance la barra y exhale. En la posición superiro intente inclinarse hacia atrás un poco. Estire sus brazos lentamente a medida que inhala (pero no los extienda completamente).",
                    TextColor = Color.Black,
                    HorizontalOptions = LayoutOptions.Center,
                    FontSize = 16
                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Elevación frontal con mancuernas"
            )
            {
                 // Instructions for "Elevación frontal con mancuernas", the first of the keys
                 // whose media is in the p3_ group.
                 layout.Children.Add(new Label
                 {
                     Text = "Posición inicial: de pie, flexione los codos un poco y muévalos a los lados, sujete las mancuernas. Levante una mancuerna, hasta la linea de los hombros o un poco más mientras exhala. Luego baje la mancuerna mientras inhala y repita con el otro brazo.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Elevación inclinada con mancuernas"
            )
            {
                 // Instructions for "Elevación inclinada con mancuernas", a long literal wrapped
                 // within the page width.
                 layout.Children.Add(new Label
                 {
                     Text = "Posición inicial: de pie con los pies un poco más separados a la extensión de los hombros, mantenga la parte superior  del cuerpo recta, arque la espalda baja un poco, incline el cuerpo hacia delante, casi paralelo al piso. sujete las mancuernas con los brazoz flexionados por los codos. Levante los brazos a los lados cuando exhale. No presione los codos al cuerpo. Vuelva a la posición inicial cuando inhale.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Elevación lateral inclinado con mancuernas"
            )
            {
                 // Instructions for "Elevación lateral inclinado con mancuernas", matched on the
                 // masculine "inclinado" as written.
                 layout.Children.Add(new Label
                 {
                     Text = "Posición inicial: las rodillas están ligeramente flexionadas, incline el cuerpo un poco hacia delante con toda la espalda ligeramente flexionada (para aislar la cabeza anterior del musculo deltoides) cuando levante las mancuernas exhale, cuando vuelva a la posición inicial inhale.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Flexiones con elevación lateral"
            )
            {
                 // Instructions for "Flexiones con elevación lateral", added in the same style as
                 // the other descriptions.
                 layout.Children.Add(new Label
                 {
                     Text = "Posición inicial: sentado en el banco incline el torso hacia las rodillas, debe quedar casi paralelo al suelo. Mueva las mancuernas a los lados mientras inhala, vuelva a la posición incial mientras exhala.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Plancha frontal con elevación"
            )
            {
                 // Instructions for "Plancha frontal con elevación", separate from the "Plancha"
                 // text near the top of this chain.
                 layout.Children.Add(new Label
                 {
                     Text = "Posición inicial: de pie, flexione las rodillas un poco e incline el torso levemente hacia delante; presione los codos a su torso. Mientras exhala, eleve el disco hasta la linea de los hombros o un poco más. Cuando eleve los codos deben estar en posición dorsal (hacia abajo). Mientras inhala - baje el disco.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Press de hombros con mancuernas"
            )
            {
                 // Instructions for "Press de hombros con mancuernas", one centred label with a
                 // fixed size of 16.
                 layout.Children.Add(new Label
                 {
                     Text = "Posición inicial: sientese en el banco con una mancuerna en cada mano. Extienda los brazoz y levante las mancuernas hasta que los brazoz queden rectos. Exhale. Vuelva a la posición inicial, casi tocando sus hombros con las mancuernas, mientras inhala.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Press de hombros en máquina Smith por detrás del cuello"
            )
            {
                 // Instructions for "Press de hombros en máquina Smith por detrás del cuello",
                 // matched on the full long name.
                 layout.Children.Add(new Label
                 {
                     Text = "Posición inicial: sentado sobre el banco inclinado, mantenga las agarraderas a la altura de los hombros. Baje la barra hacia la nuca mientras inhala. vuelva a la posición inicial mientras inhala, vuelva a la posición inicial mientras exhala.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Remo vertical con barra"
            )
            {
                 // Instructions for "Remo vertical con barra", the last key before the block
                 // marked "Pierna".
                 layout.Children.Add(new Label
                 {
                     Text = "Posición inicial: de pie con las rodillas ligeramente flexionadas, mueva el tronco un poco hacia adelante y arquee la espalda baja muy leve. Mantenga la agarradera a la misma extensión de los hombros. Cuando extienda los brazos, exhale. Cuando vuelva a la posición inicial, inhale.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            //Pierna
            else if (Application.Current.Properties["ejer"] as string == "Elevaciones de pantorrilla sentado"
            )
            {
                 // Instructions for "Elevaciones de pantorrilla sentado"; its caution label in the
                 // third chain has no text.
                 layout.Children.Add(new Label
                 {
                     Text = "Posición inicial: sentado en la máquina. Eleve los pies mientras exhala. Mantenga esta posición durante un segundo. Vuelva a la posicón inicial mientras inhala. Haga todos los movimientos uniformemente.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Estocadas paso a paso con mancuernas"
            )
            {
                 // Instructions for "Estocadas paso a paso con mancuernas"; the degree sign in the
                 // text is an ordinary character in the literal.
                 layout.Children.Add(new Label
                 {
                     Text = "Posición inicial: de pie con los pies juntos. mientras inhala, de un paso adelante y baje el cuerpo hasa la psoición en que ambas rodillas estén en un ángulo 90º. En la posición más baja la pierna de atrás se sostiene de punta. vuelva a la posición inicial mientras exhala. Cambie de pierna.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Extensión de piernas"
            )
            {
                 // Instructions for "Extensión de piernas", added as a single wrapped label.
                 layout.Children.Add(new Label
                 {
                     Text = "Posición inicial: sentado en el banco, sostenga las agarraderas, la espalda recta. Extienda las piernas totalmente mientras exhala. Vuelva a la posición inicial mientras inhala.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Flexión de pierna invertido"
            )
            {
                 // Instructions for "Flexión de pierna invertido", one of the shortest
                 // descriptions in this chain.
                 layout.Children.Add(new Label
                 {
                     Text = "Posición inicial: siéntese en el banco sin elevar su pelvis. Flexione sus piernas mientras exhala, vuelva a la posición inicial mientras inhala.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Press de piernas sentado"
            )
            {
                 // Instructions for "Press de piernas sentado", a long literal that the label
                 // wraps.
                 layout.Children.Add(new Label
                 {
                     Text = "Posición inicial: recarge toda la espalda en el asiento, las piernas deben estar ligeramente más arriba que la parte central de la plataforma y más abiertas que la extensión de sus hombros. Cuando inhale - flexione las rodillas hasta que la parte inferior de la espalda esté ligeramente separada del asiento. A continuanción cuando exhale - extienda las piernas pero no flexione las rodillas hasta el final.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Sentadillas con barra"
            )
            {
                 // Instructions for "Sentadillas con barra", separate from the "Sentadillas con
                 // descenso" text because equality needs the whole name.
                 layout.Children.Add(new Label
                 {
                     Text = "Posición inicial: de pie con los pies separados un poco más que la extensión de los hombros, coloque la barra en la parte posterior de los hombros. Agáchese, flexionando las rodillas y deténgase cuando la pelvis esté levemente por debajo de las rodillas. mantenga la espalda recta mientras está de pie. cuando haga las sentadillas - inhale, cuando se levante - exhale.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Sentadillas con máquina para remo"
            )
            {
                 // Instructions for "Sentadillas con máquina para remo", the last key in the
                 // "Pierna" block.
                 layout.Children.Add(new Label
                 {
                     Text = "Posición inicial: recargue su espalda en el banco, suba los pies levemente más arriba que la parte media de la plataforma y un poco más de la extensión de los hombros. Baje su cuerpo hasta que su pelvis esté ligeramente abajo de las rodillas. Baje la barra mientras inhala, vuelva a la posición inciial mientras exahala.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Aperturas con mancuernas"
            )
            {
                 // Instructions for "Aperturas con mancuernas", the first of the keys whose media
                 // is in the p1_ group.
                 layout.Children.Add(new Label
                 {
                     Text = "Posición inicial: siétese en el banco, la espalda entera reposa en el banco, los brazos con las mancuernas estàn ligeramente flexionados. Baje las mancuernas a los lados, extienda lentamente los codos (pero no hasta el final) inhale. Vuelva a la posición inicial cuando exhale.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Aperturas de pecho con polea"
            )
            {
                // Instructions for "Aperturas de pecho con polea", matched on the full name after
                // "Aperturas".
                layout.Children.Add(new Label
                {
                    Text = "Posición inicial: de pie con las rodillas flexionadas un poco, adelante una pierna, incline el torso un poco hacia adelante, mantenga la espalda recta y flexione sus brazos un poco. Mueve las agarraderas hacia adelante frente a usted mientras exhala, espere un segundo, vuelva a la posición inicial mientras inhala.",
                    TextColor = Color.Black,
                    HorizontalOptions = LayoutOptions.Center,
                    FontSize = 16
                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Extensión horizontal con mancuernas"
            )
            {
                 // Instructions for "Extensión horizontal con mancuernas", added under the same
                 // heading as every other description.
                 layout.Children.Add(new Label
                 {
                     Text = "Posición inicial: recostado sobre el banco coloque su cabeza en el borde, mantenga la pesa con los brazos por encima de su cabeza (e inclínese un poco). Cuando baje la pesa por detrás de la cabeza, inhale. Vuelva a la posición inicial mientras exhala.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Peck Deck (Crucifijos)"
            )
            {
                 // Instructions for "Peck Deck (Crucifijos)", reached only with the exact capitals
                 // and parentheses.
                 layout.Children.Add(new Label
                 {
                     Text = "Posición inicial: sentado en el banco, recargue la espalda al asiento. Mueva los brazos uno a la vez mientras exhala. Mantenga esta posición durante un segundo. Vuelva a la posición inicial cuando inhale.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Press de banco inclinado con máquina Smith"
            )
            {
                 // Instructions for "Press de banco inclinado con máquina Smith", kept apart from
                 // the flat-bench key by full-string equality.
                 layout.Children.Add(new Label
                 {
                     Text = "Posición inicial: sentado sobre el banco inclinado, mantenga los brazos en una posición más abierta que la extensión de sus hombros. Antes de que e recargue en el banco mientras su ángulo le va permitiendo baje la barra a la parte inferior de su pecho. Baje la barra mientras inhala, vuelva a la posición inicial mientras exhala.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Press de banco plano con barra"
            )
            {
                 // Instructions for "Press de banco plano con barra", one centred label with
                 // wrapped text.
                 layout.Children.Add(new Label
                 {
                     Text = "Posición inicial: recuéstese sobre el banco horizontal, toda la espalda y las nalgas se presionan contra el banco, los pies están completamente en el suelo. Baje la barra hacia su pecho mientras inhala. Los antebrazos (cuando la barra toca el pecho), deben estar perpendiculares al suelo. Levante la barra mientras exhala.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Press de martillo"
            )
            {
                 // Instructions for "Press de martillo", separate from the "Flexión de martillo
                 // con mancuerna" text earlier in this chain.
                 layout.Children.Add(new Label
                 {
                     Text = "Posición inicial: sentado en el banco, recargue la espalda al asiento. Sostenga las agarraderas tipo D más ampliamente que la altura de los hombros. Extienda los brazos (no completamente) mientras exhala. Vuelva a la posición inicial mientras inhala. No haga movimientos bruscos.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Press de pecho con mancuernas"
            )
            {
                 // Instructions for "Press de pecho con mancuernas", added in the same style as
                 // the neighbouring "Press" keys.
                 layout.Children.Add(new Label
                 {
                     Text = "Posición inicial: recuéstese sobre el banco horizontal, toda la espalda y las nalgas se presionan contra el banco, los pies están completamente en el suelo. Baje las mancuernas hacia el pecho mientras inhala. Los antebrazos perpendiculares con el suelo. Levante las mancuernas mientras exhala.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Press de pecho inclinado con barra"
            )
            {
                 // Instructions for "Press de pecho inclinado con barra", the last of the keys
                 // whose media is in the p1_ group.
                 layout.Children.Add(new Label
                 {
                     Text = "Posición inicial: recargue toda la espalda en el bancho. La distancia entre las manos es un poco más amplia que la extensión de los hombros. Cuando inhale, baje la barra hacia su pecho. Vuelva a la posición inicial cuando exhale.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Barra paralela"
            )
            {
                 // Instructions for "Barra paralela", the first of the keys whose media is in the
                 // p5_ group.
                 layout.Children.Add(new Label
                 {
                     Text = "Posición inicial: coloque sus brazos en la barra con los codos ligeramente flexionados. Baje la barra mientras inhala, vuelva a la posición inicial mientras exhala",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Desplazamientos descendente para tríceps con polea"
            )
            {
                 // Instructions for "Desplazamientos descendente para tríceps con polea", matched
                 // on the "con polea" ending.
                 layout.Children.Add(new Label
                 {
                     Text = "Posición inicial: de pie con las rodillas ligeramente flexionadas su torso ligeramente hacia delante, arquee su espalda un poco. Mantenga una barra con agarre dentro de la línea de los hombros. Trate de extender sus brazos y casi toque sus piernas. Cuando extienda los brazos, exhale. Cuando vuelva a la posición de inicio, inhale.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Flexiones de tríceps inversa"
            )
            {
                 // Instructions for "Flexiones de tríceps inversa", added as one wrapped label.
                 layout.Children.Add(new Label
                 {
                     Text = "Posición inicial: coloque los brazos en el banco separados paralelos a los hombros, las piernas rectas. Doble los codos y baje el cuerpo casi hasta el suelo cuando inhale. Vuelva a la posición inicial cuando exhale.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Patada para tríceps con mancuernas"
            )
            {
                 // Instructions for "Patada para tríceps con mancuernas", shown between the
                 // DESCRIPCIÓN and IMPORTANTE sections.
                 layout.Children.Add(new Label
                 {
                     Text = "Posición inicial: de pie, con el torso inclinado hacia adelante, mantenga la espalda recta y mueva sus hombros hacia atrás (y paralelos al piso). Estire los brazos mientras exhala, espere un segundo y flexione los brazos mientras inhala.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Press en banco con mancuernas de agarre cerrado"
            )
            {
                 // Instructions for "Press en banco con mancuernas de agarre cerrado", matched on
                 // the full name beginning "Press en banco".
                 layout.Children.Add(new Label
                 {
                     Text = "Posición inicial: recargado sobre el banco con un agarre más amplio a la extensión de los hombros o a esa altura, con las manos y los codos apuntando hacia sus piernas. Baje la barra mientras inhala, hasta la parte inferior del pecho. Vuelva a la posición inicial cuando exhale.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Press francés de pie con barra"
            )
            {
                 // Instructions for "Press francés de pie con barra"; the accent in francés is
                 // part of the match.
                 layout.Children.Add(new Label
                 {
                     Text = "Posición inicial: de pie con la barra Z por encima de su cabeza con agarre estrecho (un poco más estrecho que sus hombros), los codos paralelos entre sí y mirando hacia adelante. Baje la barra hacia la nuca mientras inhala, vuelva a la posición inicial mientras exhala.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Skull crusher (tritura cráneos)"
            )
            {
                 // Instructions for "Skull crusher (tritura cráneos)", the last branch of this
                 // chain; an unmatched key leaves the section with only its heading.
                 layout.Children.Add(new Label
                 {
                     Text = "Posición inicial: recuéstese en el banco horizontal, mantenga su espalda entera en el banco, sujete la barra Z con agarre estrecho. Baje la barra Z casi debe tocar la cabeza. un poco arriba de su frente. A continuación, extienda los brazoz cuando exhale.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }


            // First of two bold medium-size labels with no text, added between the description and
            // the IMPORTANTE heading for every key.
            layout.Children.Add(new Label
            {
                Text = "",
                TextColor = Color.Black,
                HorizontalOptions = LayoutOptions.Center,
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                FontAttributes = FontAttributes.Bold
            });

            // Second textless label before the IMPORTANTE heading; it is added whether or not any
            // description matched.
            layout.Children.Add(new Label
            {
                Text = "",
                TextColor = Color.Black,
                HorizontalOptions = LayoutOptions.Center,
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                FontAttributes = FontAttributes.Bold
            });

            // Caution heading, added for every value of "ejer", even for keys that have no caution
            // branch below.
            layout.Children.Add(new Label
            {
                Text = "IMPORTANTE",
                TextColor = Color.Black,
                HorizontalOptions = LayoutOptions.Center,
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                FontAttributes = FontAttributes.Bold
            });

            // A textless bold label between the IMPORTANTE heading and the caution text, added for
            // every value.
            layout.Children.Add(new Label
            {
                Text = "",
                TextColor = Color.Black,
                HorizontalOptions = LayoutOptions.Center,
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                FontAttributes = FontAttributes.Bold
            });
            // Third chain: adds caution text under the IMPORTANTE heading, in the same 16-size
            // black label style. It has branches for the first three keys and for every key from
            // "Flexión alternada con mancuernas" onward. The eleven keys from "Elevaciones" to
            // "Flexión lateral del tronco con banco" have no branch here, so for them the heading
            // stands alone.
            if (Application.Current.Properties["ejer"] as string == "Elevación vertical de piernas/rodillas"
            )
            {
                 // Caution text for "Elevación vertical de piernas/rodillas"; it is the last label
                 // added for this key before the stack is wrapped.
                 layout.Children.Add(new Label
                 {
                     Text = "Mueva las piernas de forma recta hacia adelante hasta que sienta un poco de estiramiento en la parte inferior del abdomen. Los hombros y la parte superior del cuerpo deben nivelarsecon los brazos en la almohadilla durante el ejercicio.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Plancha"
            )
            {
                 // Caution text for "Plancha", matched exactly so that "Plancha frontal con
                 // elevación" keeps its own caution further down.
                 layout.Children.Add(new Label
                 {
                     Text = "No baje la pelvis más de lo que pueda paralela al suelo (mantendrá su espalda baja segura) concéntrese en los músculos de su abdomen inferior.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Sentadillas con descenso"
            )
            {
                // Caution text for "Sentadillas con descenso"; this literal is the same text used
                // for "Elevación vertical de piernas/rodillas" two branches up.
                layout.Children.Add(new Label
                {
                    Text = "Mueva las piernas de forma recta hacia adelante hasta que sienta un poco de estiramiento en la parte inferior del abdomen. Los hombros y la parte superior del cuerpo deben nivelarsecon los brazos en la almohadilla durante el ejercicio.",
                    TextColor = Color.Black,
                    HorizontalOptions = LayoutOptions.Center,
                    FontSize = 16
                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Flexión alternada con mancuernas"
            )
            {
                 // Caution text for "Flexión alternada con mancuernas". Because the chain skips
                 // from "Sentadillas con descenso" to this key, values such as "Elevaciones" fall
                 // through every test here.
                 layout.Children.Add(new Label
                 {
                     Text = "Mantenga los codos contra su torso, no los mueva hacia atrás o hacia adelante al levantar / tirar hacia abajo una mancuerna. no se apoye la mancuerna cuando la levante y no deje que sus músculos se relajen totalmente cuando la mancuerna baje.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Flexión con barra de agarre cerrado"
            )
            {
                 // Caution text for "Flexión con barra de agarre cerrado", added as a single
                 // centred label.
                 layout.Children.Add(new Label
                 {
                     Text = "Mantenga los codos contra su torso, no los mueva hacia atrás o hacia adelante al levantar / bajar la barra Z.  No apoye la barra Z cuando la levante y no relaje sus músculos hasta el final cuando baje la barra Z. Mantenga la espalda recta.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Flexión con barra de agarre largo"
            )
            {
                 // Caution text for "Flexión con barra de agarre largo", kept apart from the
                 // previous key by its last word.
                 layout.Children.Add(new Label
                 {
                     Text = "Mantenga los codos contra su torso, no los mueva hacia atrás o hacia adelante al levantar / tirar hacia abajo la barra. No se apoye la barra cuando la levante y no deje que sus músculos se relajen completamente cuando baje la barra. Mantenga la espalda recta.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Flexión de biceps cruzada con polea"
            )
            {
                // Caution text for "Flexión de biceps cruzada con polea", matched on the
                // unaccented biceps, as in the other chains.
                layout.Children.Add(new Label
                {
                    Text = "Sus codos no deben tocarse entre si frente a usted. No lleve sus codos hacia abajo durante el ejercicio.",
                    TextColor = Color.Black,
                    HorizontalOptions = LayoutOptions.Center,
                    FontSize = 16
                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Flexión de concentración con mancuernas"
            )
            {
                 // Caution text for "Flexión de concentración con mancuernas", one of the shortest
                 // cautions.
                 layout.Children.Add(new Label
                 {
                     Text = "No se enderece por completo o relaje sus brazos.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Flexión de martillo con mancuerna"
            )
            {
                 // Caution text for "Flexión de martillo con mancuerna", added under the
                 // IMPORTANTE heading.
                 layout.Children.Add(new Label
                 {
                     Text = "Mantenga los codos contra su torso, no los mueva hacia atrás o hacia adelante cuando levante o baje la mancuerna. No se apoye la mancuerna cuando la levante.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Flexiones en predicador"
            )
            {
                 // Caution text for "Flexiones en predicador", matched on the plural form.
                 layout.Children.Add(new Label
                 {
                     Text = "No levante su pelvis no exienda sus brazos hasta el final al bajar la barra Z, No ponga la barra Z sobre sus hombros cuando la levante.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Flexiones para bíceps con polea alta"
            )
            {
                // Caution text for "Flexiones para bíceps con polea alta", the last key whose
                // media is in the p4_ group.
                layout.Children.Add(new Label
                {
                    Text = "No mueva las piernas hacia los lados. Controle sus codos: deben estar en sus rodillas durante el ejercicio.",
                    TextColor = Color.Black,
                    HorizontalOptions = LayoutOptions.Center,
                    FontSize = 16
                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Trote"
            )
            {
                // For "Trote", this branch adds a label with no text, so nothing is shown under
                // IMPORTANTE for that key.
                layout.Children.Add(new Label
                {
                    Text = "",
                    TextColor = Color.Black,
                    HorizontalOptions = LayoutOptions.Center,
                    FontSize = 16
                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Barra \"Buenos dias\""
            )
            {
                 // Caution text for Barra "Buenos dias", reached through the condition with
                 // escaped quotes.
                 layout.Children.Add(new Label
                 {
                     Text = "No se encorve",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Desplazamiento lateral (Agarre largo)"
            )
            {
                 // Caution text for "Desplazamiento lateral (Agarre largo)", matched with the
                 // parentheses and the capital A.
                 layout.Children.Add(new Label
                 {
                     Text = "Lleve la agarradera hacia abajo, sosteniéndola con los cinco dedos. Estricto. no extienda los brazos hasta el final cuando vuelva a la posición inicial, no relaje completamente sus músculos",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Desplazamientos descendente para tríceps con barra V"
            )
            {
                 // Caution text for "Desplazamientos descendente para tríceps con barra V",
                 // matched on the full name ending in " V".
                 layout.Children.Add(new Label
                 {
                     Text = "No extienda los brazos hasta el final cuando vuelva a la posición inicial, no deje que sus músculos se relajen completamente.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Encogimiento de hombros con mancuernas"
            )
            {
                 // Caution text for "Encogimiento de hombros con mancuernas", a single short
                 // sentence.
                 layout.Children.Add(new Label
                 {
                     Text = "No flexione los codos",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Hiperextensión"
            )
            {
                 // Caution text for "Hiperextensión", matched with the accented é.
                 layout.Children.Add(new Label
                 {
                     Text = "Mantenga la espalda recta y no la balancee durante este ejercicio. Haga todo lentamente.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Isométricos laterales bajos"
            )
            {
                 // Caution text for "Isométricos laterales bajos", added as one label.
                 layout.Children.Add(new Label
                 {
                     Text = "Fije la altura del asiento tan algo como sus manos tire de las asas hacia el plexo solar.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Peso muerto"
            )
            {
                 // Caution text for "Peso muerto", shown last on that exercise's page.
                 layout.Children.Add(new Label
                 {
                     Text = "Asegurese de que su espalda está arqueada, no se encorve, ya que puede causarle daño serio a su columna. Y no tire la barra al piso.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Remo en polea baja"
            )
            {
                // Caution text for "Remo en polea baja", separate from the "Remo inclinado"
                // cautions that follow.
                layout.Children.Add(new Label
                {
                    Text = "Mantenga recta la parte baja de la espalda. Cuando lleve la agarradera hacia abajo, no levante sus hombros.",
                    TextColor = Color.Black,
                    HorizontalOptions = LayoutOptions.Center,
                    FontSize = 16
                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Remo inclinado con barra"
            )
            {
                 // Caution text for "Remo inclinado con barra", matched before the one-arm key
                 // with the same opening words.
                 layout.Children.Add(new Label
                 {
                     Text = "No encorve la espalda. No relaje sus brazoz cuando baje la barra. No tire la barra hacia el pecho, trate de llevarla lo más cerca de la pelvis.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Remo inclinado con mancuerna (un brazo)"
            )
            {
                 // Caution text for "Remo inclinado con mancuerna (un brazo)", reached only when
                 // the parenthesised part is present.
                 layout.Children.Add(new Label
                 {
                     Text = "No mueva el brazo hacia el costado cuando lo flexione. No se apoye la mancuerna en el pecho o en el abdomen. No encorve la espalda.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Tracciones con agarre corto"
            )
            {
                 // Caution text for "Tracciones con agarre corto", matched on the last word
                 // "corto".
                 layout.Children.Add(new Label
                 {
                     Text = "No baje demasiado, no debe sentirse totalmente relajado.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Tracciones con agarre largo"
            )
            {
                 // Caution text for "Tracciones con agarre largo", the last key whose media is in
                 // the p2_ group.
                 layout.Children.Add(new Label
                 {
                     Text = "No se balancee. baje lentamente y sin movimientos bruscos. No se enderece por completo y relaje sus brazoz.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Elevación frontal con mancuernas"
            )
            {
                 // Caution text for "Elevación frontal con mancuernas", the first of the keys
                 // whose media is in the p3_ group.
                 layout.Children.Add(new Label
                 {
                     Text = "No doble ni estrie los brazos. No mueva hacia atrás el torso durante este ejercicio. Realice todos los movimientos uniformemente.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Elevación inclinada con mancuernas"
            )
            {
                 // Caution text for "Elevación inclinada con mancuernas", one wrapped label.
                 layout.Children.Add(new Label
                 {
                     Text = "El momento más importante: tener cuidado acerca de su espalada recta, arquee su espalda baja un poco durante todo el ejercicio. No se balancee.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Elevación lateral inclinado con mancuernas"
            )
            {
                 // Caution text for "Elevación lateral inclinado con mancuernas", matched on the
                 // exact wording.
                 layout.Children.Add(new Label
                 {
                     Text = "No relaje los hombros hasta el final al bajar las mancuernas. Recuerde la posición baja de la espalda.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Flexiones con elevación lateral"
            )
            {
                 // Caution text for "Flexiones con elevación lateral", added under the same
                 // heading as the others.
                 layout.Children.Add(new Label
                 {
                     Text = "Al mover las pesas entre sí no las choque y no relaje sus musculos, Muevase de manera uniforme.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Plancha frontal con elevación"
            )
            {
                // Caution text for "Plancha frontal con elevación", separate from the "Plancha"
                // caution at the top of this chain.
                layout.Children.Add(new Label
                {
                    Text = "No mueva los codos hacia los lados cuando los levante. No mueva hacia atrás el torso durante este ejercicio. Realice todos los movimientos uniformemente.",
                    TextColor = Color.Black,
                    HorizontalOptions = LayoutOptions.Center,
                    FontSize = 16
                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Press de hombros con mancuernas"
            )
            {
                 // Caution text for "Press de hombros con mancuernas", a single short sentence.
                 layout.Children.Add(new Label
                 {
                     Text = "Mantenga su espalda recta, no encorve demasiado la espalda baja.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Press de hombros en máquina Smith por detrás del cuello"
            )
            {
                 // Caution text for "Press de hombros en máquina Smith por detrás del cuello",
                 // matched on the full long name.
                 layout.Children.Add(new Label
                 {
                     Text = "No estire los brazos hasta el final. No baje la barra hasta sus hombros.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Remo vertical con barra"
            )
            {
                 // Caution text for "Remo vertical con barra", the last key before the "Pierna"
                 // block.
                 layout.Children.Add(new Label
                 {
                     Text = "Trate de mover los codos hacia arriba y adelante cuando levanta una barra, los codos deben estar más arriba que los hombros. Recuerde acerca de su espalda baja y mantenga la espalda recta.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            //Pierna
            else if (Application.Current.Properties["ejer"] as string == "Elevaciones de pantorrilla sentado"
            )
            {
                 // For "Elevaciones de pantorrilla sentado", this branch adds a label with no
                 // text, so the IMPORTANTE heading has nothing under it.
                 layout.Children.Add(new Label
                 {
                     Text = "",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Estocadas paso a paso con mancuernas"
            )
            {
                 // Caution text for "Estocadas paso a paso con mancuernas", one of the longer
                 // cautions, wrapped in its label.
                 layout.Children.Add(new Label
                 {
                     Text = "La rodilla de la pierna al frente no debe quedar atrás de la punta del pie. La rodilla de la pierna de atrás no debe tocar el suelo cuando flexione. En la posición más baja no incline su cuerpo hacia adelante.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Extensión de piernas"
            )
            {
                 // Caution text for "Extensión de piernas", matched exactly and kept apart from
                 // "Extensión horizontal con mancuernas".
                 layout.Children.Add(new Label
                 {
                     Text = "No flexione las rodillas hasta la posición donde se encuentran totalmente relajadas.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Flexión de pierna invertido"
            )
            {
                 // Caution text for "Flexión de pierna invertido", added as a single label.
                 layout.Children.Add(new Label
                 {
                     Text = "No flexione las rodillas hasta la posición donde están totalmente relajadas y no se sotenga con las piernas cuando las levante.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Press de piernas sentado"
            )
            {
                 // Caution text for "Press de piernas sentado", a long literal that the label
                 // wraps.
                 layout.Children.Add(new Label
                 {
                     Text = "Es importante que mantegna sus pies completamente adheridos a la plataforma.  Centre el pesos sobre sus talones (y un poco más cerca a la parte media de los pies) Trate de mantener su espalda baja presionada a la almohadilla cuando flexione las rodillas.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Sentadillas con barra"
            )
            {
                 // Caution text for "Sentadillas con barra", separate from the "Sentadillas con
                 // descenso" caution near the top.
                 layout.Children.Add(new Label
                 {
                     Text = "No arquee la espalda baja cuando haga sentadillas es importante también centrar su peso sobre los talones, no en las puntos o empeine.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Sentadillas con máquina para remo"
            )
            {
                 // Caution text for "Sentadillas con máquina para remo", the last key in the
                 // "Pierna" block.
                 layout.Children.Add(new Label
                 {
                     Text = "¡Muy importante! Mantenga toda la espalda en contacto total con la maquina. Es importante también, centrar su peso sobre los talones, no en las puntas o empeine.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Aperturas con mancuernas"
            )
            {
                 // Caution text for "Aperturas con mancuernas", the first of the keys whose media
                 // is in the p1_ group.
                 layout.Children.Add(new Label
                 {
                     Text = "No flexione sus brazos demasiado cuando baje las mancuernas nuevamente Recuerde la posición baja de la espalda. No choque las mancuernas cuando las suba.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Aperturas de pecho con polea"
            )
            {
                // Caution text for "Aperturas de pecho con polea", matched on the full name.
                layout.Children.Add(new Label
                {
                    Text = "No relaje los músculos cuando regrese a la posición inicial. No cambie el ángulo en los codos durante todo el ejercicio. No encorve su espalda.",
                    TextColor = Color.Black,
                    HorizontalOptions = LayoutOptions.Center,
                    FontSize = 16
                });
            }
            else if (Application.Current.Properties["ejer"] as string == "Extensión horizontal con mancuernas"
            )
            {
                 // Caution text for "Extensión horizontal con mancuernas", added as one label.
                 layout.Children.Add(new Label
                 {
                     Text = "Cuando baja la mancuerna - no flexione o estire sus brazos. la pelvis debe estar siempre en el banco.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Peck Deck (Crucifijos)"
            )
            {
                 // Caution text for "Peck Deck (Crucifijos)", matched with the exact capitals and
                 // parentheses.
                 layout.Children.Add(new Label
                 {
                     Text = "Presione sus hombros contra la máquina y no los mueva hacia adelante.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Press de banco inclinado con máquina Smith"
            )
            {
                 // Caution text for "Press de banco inclinado con máquina Smith"; the next branch
                 // holds an almost identical text in its own literal.
                 layout.Children.Add(new Label
                 {
                     Text = "No arquee la espalda baja. No enderece los codos hasa el final al levantar la barra.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Press de banco plano con barra"
            )
            {
                 // Caution text for "Press de banco plano con barra", kept in its own literal, so
                 // editing one bench caution does not change the other.
                 layout.Children.Add(new Label
                 {
                     Text = "No arquee la espalda baja. No enderece los codos hasta el final al levantar la barra.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Press de martillo"
            )
            {
                 // Caution text for "Press de martillo", one wrapped label.
                 layout.Children.Add(new Label
                 {
                     Text = "No estire los brazos hasta el final, baje las agarraderas sin movimientos bruscos. Presione la pelvis y la espalda al asiento.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Press de pecho con mancuernas"
            )
            {
                 // Caution text for "Press de pecho con mancuernas", a short two-sentence caution.
                 layout.Children.Add(new Label
                 {
                     Text = "No choque las pesas. Mantenga la parte baja de la espalda recta.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Press de pecho inclinado con barra"
            )
            {
                 // Caution text for "Press de pecho inclinado con barra", the last key whose media
                 // is in the p1_ group.
                 layout.Children.Add(new Label
                 {
                     Text = "No arquee la esplada baja. No enderece los codos hasta el final al lenvantar la barra.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Barra paralela"
            )
            {
                 // Caution text for "Barra paralela", one of the longest cautions; the ScrollView
                 // lets it be read in full.
                 layout.Children.Add(new Label
                 {
                     Text = "Es mejor elegir la distancia estrecha entre las barras. Hace que los triceps trabajen más, en lugar de los músculos del pecho. No extienda los brazos hasta el final al levantar su cuerpo, le ayudará a evitar traumas de codo. Cuando baje, mantenga los codos paralelos a su torso, no se mueva hacia los lados.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Desplazamientos descendente para tríceps con polea"
            )
            {
                 // Caution text for "Desplazamientos descendente para tríceps con polea", matched
                 // on the "con polea" ending.
                 layout.Children.Add(new Label
                 {
                     Text = "Mantenga los codos contra su torso, no los mueva hacia atrás o hacia adelante cuando doble o extienda los brazos. Recuerde la posición de su espalda baja.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Flexiones de tríceps inversa"
            )
            {
                 // Caution text for "Flexiones de tríceps inversa", added as one label.
                 layout.Children.Add(new Label
                 {
                     Text = "En la versión ligera - las rodillas están curvadas. No mantenga sus brazos completamente rectos cuando se levante (para evitar lesiones de los codos). No ponga la pelvis en el suelo cuando baje su cuerpo.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Patada para tríceps con mancuernas"
            )
            {
                 // Caution text for "Patada para tríceps con mancuernas", matched on the full
                 // name.
                 layout.Children.Add(new Label
                 {
                     Text = "No balancee sus brazos, muévalos uniformemente. No se encorve hacia arriba o lenvate su espalda.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Press en banco con mancuernas de agarre cerrado"
            )
            {
                 // Caution text for "Press en banco con mancuernas de agarre cerrado", reached
                 // through the "Press en banco" wording.
                 layout.Children.Add(new Label
                 {
                     Text = "No mueva los codos hacia los lados o su pecho cargará todo el peso. No sujete la barra con un agarre demasiado corto.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Press francés de pie con barra"
            )
            {
                 // Caution text for "Press francés de pie con barra", matched with the accented
                 // francés.
                 layout.Children.Add(new Label
                 {
                     Text = "No mueva los codos hacia los lados, no los mueva hacia adelante o hacia atrás. No mueva su torso hacia atrás.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }
            else if (Application.Current.Properties["ejer"] as string == "Skull crusher (tritura cráneos)"
            )
            {
                 // Caution text for "Skull crusher (tritura cráneos)", the last branch; a value
                 // that matched none of this chain's tests adds nothing here.
                 layout.Children.Add(new Label
                 {
                     Text = "Mantenga los codos paralelos entre si al levantar / bajar la barra Z. No mantenga la barra Z en la misma linea con su pecho cuando extienda sus brazos.",
                     TextColor = Color.Black,
                     HorizontalOptions = LayoutOptions.Center,
                     FontSize = 16
                 });
            }

            // Wrapping the stack in a ScrollView lets the content grow taller than the screen, so
            // large GIFs and long texts can be scrolled instead of being cut off.
            var sv = new ScrollView { Content = layout };

            // Sets the finished scroll view as the page's only content, which happens once, after
            // all three chains have added their views.
            Content = sv;
        }
    }
}
