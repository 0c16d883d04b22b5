# Stands in for: the devices and host programs around the POS program (DESIGN.md section 8).
#
#   pole display on COM1  a socat pseudo-terminal pair: one end is linked as PROGRAM_FOLDER/COM1 (the
#                         PoleDisplayerPort of POS.exe.config, COM1 by default), and a reader appends
#                         what the display receives from the other end to devices/display.bin.
#                         Mono's SerialPort asks the pty for its modem lines and fails with ENOTTY, so
#                         the program runs with LD_PRELOAD=devices/ptyshim.so, built from
#                         stubs/ptyshim.c, which answers that request.
#   printer port LPT1     PROGRAM_FOLDER/LPT1 is a link to devices/lpt1.bin, which keeps the text
#                         receipts (GBK) and the cash-drawer kicks that the program writes to LPT1.
#   print driver          CUPS with the cups-pdf queue "PDF" as the default printer; receipts printed
#                         through the driver (printer kind 1) land as PDF in devices/pdf/ (a setting of
#                         the whole machine, /etc/cups/cups-pdf-POS.conf: the folder set up last wins).
#   sound card            ALSA_CONFIG_PATH=stubs/asound.conf: the default device writes the samples of
#                         the last sound to devices/sound.raw (without a device SoundPlayer hangs).
#   help viewer           MONO_HELP_VIEWER=stubs/help-viewer.sh logs the file::/topic to devices/help.log.
#   calculator            stubs/tools/calc.exe, first on PATH, starts xcalc.
#
# Use:  source stubs/devices.sh PROGRAM_FOLDER       sets the stand-ins up, starts the background ones
#                                                    that are not running yet (socat, the reader, cupsd)
#                                                    and exports the variables the program needs; then
#                                                    start the program in PROGRAM_FOLDER.
#       bash stubs/devices.sh PROGRAM_FOLDER stop    stops the socat and reader started for that folder
#                                                    (cupsd is left running as the system's print service).
# Installs nothing. Needs the Debian packages socat, gcc (with libc6-dev), cups,
# printer-driver-cups-pdf and x11-apps; without cups or cups-pdf the print driver is left as it is.

pos_stubs=$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)
pos_bin=$(mkdir -p "$1" && cd "$1" && pwd)
pos_dev="$pos_bin/devices"
mkdir -p "$pos_dev/pdf"

# true when the pid file names a running process
pos_alive() {
    [ -f "$1" ] && kill -0 "$(cat "$1")" 2>/dev/null
}

if [ "${2:-}" = stop ]; then
    for pos_name in reader socat; do
        if pos_alive "$pos_dev/$pos_name.pid"; then
            kill "$(cat "$pos_dev/$pos_name.pid")"
        fi
        rm -f "$pos_dev/$pos_name.pid"
    done
    return 0 2>/dev/null || exit 0
fi

# the pty shim (LD_PRELOAD), rebuilt when its source is newer
if [ ! "$pos_dev/ptyshim.so" -nt "$pos_stubs/ptyshim.c" ]; then
    gcc -shared -fPIC -O2 -o "$pos_dev/ptyshim.so" "$pos_stubs/ptyshim.c" -ldl
fi

# printer port: LPT1 -> devices/lpt1.bin (bytes of an LPT1 file written before are kept)
if [ ! -L "$pos_bin/LPT1" ]; then
    if [ -f "$pos_bin/LPT1" ]; then
        cat "$pos_bin/LPT1" >> "$pos_dev/lpt1.bin"
    fi
    ln -sfn devices/lpt1.bin "$pos_bin/LPT1"
fi
touch "$pos_dev/lpt1.bin"

# pole display: the pty pair and its reader (nohup: they outlive the start command and are reused)
pos_port=$(sed -n 's/.*key="PoleDisplayerPort" *value="\([^"]*\)".*/\1/p' "$pos_bin/POS.exe.config" 2>/dev/null | head -n 1 || true)
pos_port=${pos_port:-COM1}
if ! pos_alive "$pos_dev/socat.pid"; then
    if pos_alive "$pos_dev/reader.pid"; then
        kill "$(cat "$pos_dev/reader.pid")"
    fi
    rm -f "$pos_bin/$pos_port" "$pos_dev/display.pty"
    nohup socat pty,raw,echo=0,link="$pos_bin/$pos_port" pty,raw,echo=0,link="$pos_dev/display.pty" \
        </dev/null >/dev/null 2>>"$pos_dev/socat.log" &
    echo $! > "$pos_dev/socat.pid"
    for pos_i in $(seq 50); do
        if [ -e "$pos_dev/display.pty" ] && [ -e "$pos_bin/$pos_port" ]; then
            break
        fi
        sleep 0.1
    done
fi
if ! pos_alive "$pos_dev/reader.pid"; then
    nohup cat "$pos_dev/display.pty" </dev/null >> "$pos_dev/display.bin" 2>/dev/null &
    echo $! > "$pos_dev/reader.pid"
fi

# print driver: cupsd with the cups-pdf queue PDF (output to devices/pdf) as the default printer
if command -v cupsd >/dev/null && [ -x /usr/lib/cups/backend/cups-pdf ]; then
    if ! lpstat -r 2>/dev/null | grep -q 'is running'; then
        cupsd || true
        for pos_i in $(seq 50); do
            if lpstat -r 2>/dev/null | grep -q 'is running'; then
                break
            fi
            sleep 0.1
        done
    fi
    # the queue's URI cups-pdf:/POS makes cups-pdf read /etc/cups/cups-pdf-POS.conf
    if [ -w /etc/cups ]; then
        printf 'Out %s\nAnonDirName %s\n' "$pos_dev/pdf" "$pos_dev/pdf" > /etc/cups/cups-pdf-POS.conf
    fi
    lpadmin -p PDF -E -v cups-pdf:/POS -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd 2>/dev/null || true
    lpadmin -d PDF 2>/dev/null || true
fi

# the program's environment; LD_PRELOAD last, so only what is started from here on (the program) loads the shim
export POS_DEVICES="$pos_dev"
export POS_SOUND_FILE="$pos_dev/sound.raw"
export ALSA_CONFIG_PATH="$pos_stubs/asound.conf"
export MONO_HELP_VIEWER="$pos_stubs/help-viewer.sh"
export MONO_IOMAP=all
case ":$PATH:" in
    *":$pos_stubs/tools:"*) ;;
    *) export PATH="$pos_stubs/tools:$PATH" ;;
esac
case ":${LD_PRELOAD:-}:" in
    *":$pos_dev/ptyshim.so:"*) ;;
    *) export LD_PRELOAD="$pos_dev/ptyshim.so${LD_PRELOAD:+:$LD_PRELOAD}" ;;
esac
